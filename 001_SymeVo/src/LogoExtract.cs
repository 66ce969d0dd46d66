/*
 * Drives the startup loading screen: each frame it polls the update manager's state number and
 * writes progress into a slider and two text fields. Start hides the earlier awake logo, shows
 * this screen and resets the bar. States 6 and 5 clear the display, 7 and 8 take progress from
 * StartUpProcess, and 1 takes download progress from the update manager; any other state leaves
 * the display as it was. The proc field carries the last shown progress between frames.
 */
using UnityEngine;
/// <summary>
/// 游戏logo启动界面
/// </summary>
public class LogoExtract : MonoBehaviour 
{
    /// <summary>
    /// 进度条滚动条
    /// </summary>
    public UnityEngine.UI.Slider imgProcess;

    /// <summary>
    /// 游戏版本
    /// </summary>
    public UnityEngine.UI.Text txtVer;

    /// <summary>
    /// 进度条文本
    /// </summary>
    public UnityEngine.UI.Text txtProc;

    /// <summary>
    /// 进度条文本
    /// </summary>
    public UnityEngine.UI.Text numProc;

    /// <summary>
    /// 动态图片加载
    /// </summary>
    public GameObject[] images;

    /// <summary>
    /// Last progress shown, kept between frames; clamped to at most 1 at the top of each Update.
    /// </summary>
    private float proc = 0;

	void Start () 
    {
        PelnoLor.UpdateManager.Instance.HideAwakeLogo();
			
		//显示自己的Logo页面
		this.gameObject.SetActive(true);

        imgProcess.value = 0;

        if (numProc == null)
        {
            // Falls back to a fixed child path when the field is not assigned; that path must
            // exist under this object, since the result of Find is used without a check.
            numProc = this.gameObject.transform.Find("LoadBg/LoadBar/ProTxt").GetComponent<UnityEngine.UI.Text>();
        }
    }

    void Update()
    {
        if (proc >= 1)
        {
            proc = 1;
        }
		int curState = PelnoLor.UpdateManager.Instance.GetUpdateState();
		switch (curState)
		{
            //等待启动WWW
		    case 6:
                {
                    proc = 0f;
                    imgProcess.value = 0;
                    txtProc.text = string.Empty;
                    numProc.text = string.Empty;
                }
                break;
            case 7:
                {
                    proc = StartUpProcess.Instance.GetProcessByIDInt(16);
                    imgProcess.value = proc;
                    //判断版本号下载中
                    txtProc.text = StartUpProcess.Instance.GetCurTextProc();
                    numProc.text = string.Empty;
                }
                break;
            //下载资源文件
            case 1:
                {
					
                    float loadProc = PelnoLor.UpdateManager.Instance.GetLoadProcess();
                    if (loadProc > 1)
                    {
                        loadProc = 1f;
                    }

                    // Texts are rewritten only when progress changed; a progress of 0.423 gives
                    // CeilToInt(42.3) = 43 in the shown percent.
                    if (loadProc != imgProcess.value)
                    {
                        txtProc.text = StartUpProcess.Instance.GetCurTextProc() + " " + Mathf.CeilToInt(loadProc * 100) + "% " + KVconfig.GetStrById(10037);                        
                        numProc.text = "(1/3)";
                        imgProcess.value = loadProc;
                        proc = imgProcess.value;
                    }
                }
		        break;
            //资源文件下载完成
            case 5:
                {
                    proc = 0f;
                    imgProcess.value = 0;
                    txtProc.text = string.Empty;
                    numProc.text = string.Empty;
                }
                break;
            //启动lua
            case 8:
                {
                    if (proc > 1)
                    {
                        proc = 1;
                    }
                    imgProcess.value = StartUpProcess.Instance.GetProcessByID(StartUpProcess.FUNC_PROC_ID.StartUpLua);

                    // The percent comes from proc as left by the previous frame, and proc is
                    // refreshed only after the text, so the number trails the bar by one frame.
                    txtProc.text = KVconfig.GetStrById(10038) + " " + Mathf.CeilToInt(proc * 100) + "% " + KVconfig.GetStrById(10037);                    
                    numProc.text = "(3/3)";
                    

                    proc = StartUpProcess.Instance.GetProcessByID(StartUpProcess.FUNC_PROC_ID.StartUpLua);
                }
		        break;
		}
		
	}

}
