/*
 * Plays this object's own AudioSource while a collider stays inside its trigger and stops it on
 * exit, keeping LoopSoundManager told of its play state. When m_bgAudioOpen is false it also mutes
 * the current background music's AudioSource for the stay. It writes BgSwitch_Enable and
 * BgInit_Enable flags to LocalSaveRuntime and deletes them on destroy. m_isInTrigger makes enter
 * and exit act once per stay even when several colliders overlap.
 */
using UnityEngine;

public class MonsterAreaTriggerBehavior : MonoBehaviour
{
    public bool m_bgAudioOpen = true;

    private AudioSource m_Audio;
    private bool m_isInTrigger;
    private AudioSource m_BackGoundAudio;

	
	/// <summary>
	/// The background source is looked up once here. If it is not available yet, enter and exit
	/// look it up again.
	/// </summary>
	void Start () 
    {
		m_Audio = GetComponent<AudioSource>();
        if (m_Audio != null)
        {
            SymeVo.LoopSoundManager.AddLoopSound(m_Audio);
        }

        if (!m_bgAudioOpen)
        {
            GameObject _backGroundObj = GlobalLua.Instance.CurBackGroundSoundObj;
            if (_backGroundObj != null)
            {
                m_BackGoundAudio = _backGroundObj.GetComponent<AudioSource>();
            }
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        if (m_Audio && !m_isInTrigger)
        {
            if (!m_bgAudioOpen)
            {
                SymeVo.LocalSaveRuntime.SetInt("BgSwitch_Enable", 0);
            }
            
            // With sound turned off the clip stays stopped, but the stay is still marked and
            // reported as playing, so exit runs its normal stop path. The background is not muted
            // in this branch.
            bool enable = SymeVo.LocalSave.GetBool("SOUND_OPEN");
            if (enable == false)
            {
                m_Audio.Stop();
                m_isInTrigger = true;
                SymeVo.LoopSoundManager.LoopSoundPlayState(m_Audio, SymeVo.LoopSoundManager.LoopSoundState.StatePlaying);
                return;
            }

            m_isInTrigger = true;
            float voiceVolume = SymeVo.LocalSaveRuntime.GetGlobalVoiceVolume();
            // Example: GlobalVolume 0.8 and voice volume 0.5 give 0.4. A voice volume of 0 falls
            // back to GlobalVolume alone rather than silence.
            if (voiceVolume > 0)
            {
                m_Audio.volume = GlobalLua.Instance.GlobalVolume * voiceVolume;
            }
            else
            {
                m_Audio.volume = GlobalLua.Instance.GlobalVolume;
            }

            m_Audio.Play();
            SymeVo.LoopSoundManager.LoopSoundPlayState(m_Audio, SymeVo.LoopSoundManager.LoopSoundState.StatePlaying);

            if (!m_bgAudioOpen)
            {
                // If no background source can be found, BgInit_Enable is set to 0 instead of
                // muting.
                if (m_BackGoundAudio == null)
                {
                    GameObject _backGroundObj = GlobalLua.Instance.CurBackGroundSoundObj;
                    if (_backGroundObj != null)
                    {
                        m_BackGoundAudio = _backGroundObj.GetComponent<AudioSource>();
                    }

                    if (m_BackGoundAudio != null)
                    {
                        m_BackGoundAudio.mute = true;
                    }
                    else
                    {
                        SymeVo.LocalSaveRuntime.SetInt("BgInit_Enable", 0);
                    }
                }
                else
                {
                    m_BackGoundAudio.mute = true;
                }
            }
        }
    }

    void OnTriggerExit(Collider collider)
    {
        if (m_Audio && m_isInTrigger)
        {
            m_isInTrigger = false;
            // Volume goes back to GlobalVolume, dropping the voice-volume factor applied on enter.
            m_Audio.volume = GlobalLua.Instance.GlobalVolume;
            m_Audio.Stop();
            SymeVo.LoopSoundManager.LoopSoundPlayState(m_Audio, SymeVo.LoopSoundManager.LoopSoundState.StateStop);

            if (!m_bgAudioOpen)
            {
                // This mirrors the enter path: unmute if a source is found, otherwise set
                // BgInit_Enable to 1.
                if (m_BackGoundAudio == null)
                {
                    GameObject _backGroundObj = GlobalLua.Instance.CurBackGroundSoundObj;
                    if (_backGroundObj != null)
                    {
                        m_BackGoundAudio = _backGroundObj.GetComponent<AudioSource>();
                    }

                    if (m_BackGoundAudio != null)
                    {
                        m_BackGoundAudio.mute = false;
                    }
                    else
                    {
                        SymeVo.LocalSaveRuntime.SetInt("BgInit_Enable", 1);
                    }
                }
                else
                {
                    m_BackGoundAudio.mute = false;
                }

                SymeVo.LocalSaveRuntime.SetInt("BgSwitch_Enable", 1);
            }
        }
    }

    /// <summary>
    /// Unregisters from LoopSoundManager and removes the flags this object wrote, so they do not
    /// outlive it.
    /// </summary>
    void OnDestroy()
    {
        m_isInTrigger = false;

        if (m_Audio != null)
        {
            SymeVo.LoopSoundManager.RemoveLoopSound(m_Audio);
            m_Audio = null;
        }

        if (!m_bgAudioOpen)
        {
            SymeVo.LocalSaveRuntime.DeleteInt("BgInit_Enable");
            SymeVo.LocalSaveRuntime.DeleteInt("BgSwitch_Enable");
        }
        m_BackGoundAudio = null;
    }
}
