/*
 * Plays a click sound on the SoundManager's current audio source while GlobalLua.IsPlaySound is
 * true.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SymeVo;
public class UIAudio : MonoBehaviour, IPointerClickHandler
{

    //UI元素点击音效
    public UIAudioType audiotype;

    private LuaToggle toggle;

    [SerializeField]
    public AudioClip audioClip;

    void Start()
    {
        Choose();
    }


    /// <summary>
    /// A LuaButton gets PlayAudio as its audio delegate; a LuaToggle is only remembered, and its
    /// clicks play the sound through OnPointerClick.
    /// </summary>
    public void Choose()
    {
        LuaButton lbtn = gameObject.GetComponent<LuaButton>();
        if (lbtn != null)
        {
            lbtn.AudioDelegate = PlayAudio;
        }
        toggle = gameObject.GetComponent<LuaToggle>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (toggle != null)
        {
            PlayAudio();
        }
    }

    public void PlayAudio()
    {
        if(GlobalLua.IsPlaySound == false)
        {
            return;
        }
        // Nothing plays without a clip or a current audio source.
        if (audioClip && SoundManager.Instance.CurrentAudioSource != null)
        {
            SoundManager.Instance.CurrentAudioSource.PlayOneShot(audioClip);
        }
    }
}
