/*
 * Splits rendering so that objects on the Transparent layer are drawn by a second camera into
 * their own color texture, while it shares the main camera's depth buffer. Start builds that
 * camera from the main camera and moves the Transparent layer out of the main camera's culling
 * mask. It also hooks up a command buffer that blits the main texture into the blend texture
 * through the clear material before the forward transparent pass. OnDestroy gives the layer back
 * to the main camera and frees what Start created. A static instance set in Awake lets other code
 * reach the component.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Rendering;

public class BlendCamera : MonoBehaviour
{
    /// <summary> 实例 </summary>
    private static BlendCamera instance;

    /// <summary> 材质，用于混合效果之间产生影响 </summary>
    public Material materialBlend;

    /// <summary> 清空用的材质 </summary>
    private Material materialClear;

    private RenderTexture renderTextureMain;
    private RenderTexture renderTextureBlend;

    /// <summary> 主摄像机 </summary>
    public MainCamera mainCamera;

    /// <summary> 额外的半透摄像机 </summary>
    private Camera blendCamera;

    /// <summary> 命令 </summary>
    private CommandBuffer commandBuffer;

    /// <summary> 特效列表 </summary>
    private List<CharacterEffect> blendList = new List<CharacterEffect>();
	

    #region BASE
	
    /// <summary>
    /// 获取实例
    /// </summary>
    public static BlendCamera GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        // Each Awake overwrites the instance, so with several of these components the last one
        // awakened wins. Before any Awake has run, GetInstance returns null.
        instance = this;
    }
	
    /// <summary>
    /// 初始化
    /// </summary>
    public void Start()
    {
        materialClear = new Material(ShaderManager.Find("Hidden/Clear"));

        materialBlend = new Material(ShaderManager.Find("Hidden/FinalCombine"));

        //主场景摄像机
        Camera mainCamera = this.mainCamera.GetComponent<Camera>();
        // The main camera's render texture must already exist here, because its width and height
        // size the blend texture created next.
        RenderTextureMain = this.mainCamera.RenderTextureMain;

        //附加的半透层
        RenderTextureBlend = new RenderTexture(RenderTextureMain.width, RenderTextureMain.height, 0);

        RenderTargetIdentifier rtidMain = new RenderTargetIdentifier(RenderTextureMain);
        RenderTargetIdentifier rtidBlend = new RenderTargetIdentifier(RenderTextureBlend);
        RenderTextureBlend.name = "FinalBlend";

        //以主场景的RT摄像机为基础，创建另外的摄像机
        blendCamera = GetComponent<Camera>();
        // CopyFrom also copies the culling mask, so it has to run before the two mask assignments
        // below or it would overwrite them.
        blendCamera.CopyFrom(mainCamera);
        blendCamera.cullingMask = LayerMask.GetMask("Transparent"); //只支持显示指定层，比如角色
        // With the layer removed from the main camera, Transparent objects are drawn only by the
        // blend camera.
        mainCamera.cullingMask &= ~blendCamera.cullingMask; //剔除此层
        // Not clearing keeps the main camera's depth in the shared buffer, so transparent objects
        // are depth-tested against the scene.
        blendCamera.clearFlags = CameraClearFlags.Nothing;

        //设置先主场景摄像机渲染在半透摄像机
        blendCamera.depth = 4;

        //命令列表
        commandBuffer = new CommandBuffer();
        commandBuffer.name = "FinalBlend";

        //设置layer=Transparent的使用半透RT的颜色buffer，共用主RT的深度buffer
        blendCamera.SetTargetBuffers(RenderTextureBlend.colorBuffer, RenderTextureMain.depthBuffer);
        blendCamera.AddCommandBuffer(CameraEvent.BeforeForwardAlpha, commandBuffer);
        // The buffer is recorded once and replayed each time the blend camera reaches
        // BeforeForwardAlpha, so this blit into the blend texture happens before the Transparent
        // objects are drawn into it.
        commandBuffer.Blit(rtidMain, rtidBlend, materialClear);  //遮盖整个屏幕
    }
	
    /// <summary>
    /// 销毁
    /// </summary>
    void OnDestroy()
    {
        //恢复其他层
        if (mainCamera != null)
        {
            // Adds the Transparent layer back so the main camera draws those objects again once
            // this camera is gone.
            mainCamera.GetComponent<Camera>().cullingMask |= blendCamera.cullingMask;
        }

        if (materialClear != null)
        {
            GameObject.Destroy(materialClear);
        }

        if (materialBlend != null)
        {
            GameObject.Destroy(materialBlend);
        }

        if (commandBuffer != null)
        {
            if (blendCamera != null)
            {
                blendCamera.RemoveCommandBuffer(CameraEvent.BeforeForwardAlpha, commandBuffer);
            }
            commandBuffer.Release();
        }

        if (renderTextureBlend != null)
        {
            renderTextureBlend.Release();
            GameObject.Destroy(renderTextureBlend);
        }
    }
	
    #endregion

    #region PUBLIC INTERFACE
	
    public void AddBlendObject(CharacterEffect obj)
    {
        blendList.Add(obj);
    }

    public void RemoveBlendObject(CharacterEffect obj)
    {
        blendList.Remove(obj);
    }

    public RenderTexture RenderTextureMain
    {
        get { return renderTextureMain; }
        set { renderTextureMain = value; }
    }

    public RenderTexture RenderTextureBlend
    {
        get { return renderTextureBlend; }
        set { renderTextureBlend = value; }
    }

    #endregion
}
