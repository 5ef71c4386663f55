/*
 * Drives the loading screen shown while asset bundles are checked, downloaded and read. Awake
 * makes sure a MainManager component exists, creating its GameObject when needed. When
 * MainManager.isUseAssetBundle is set, Awake shows the background, bar and label and attaches
 * ViewHandler to six AssetBundleManager events. ViewHandler turns each reported step into a bar
 * value and a status line. The End step detaches all six subscriptions and hides the three UI
 * objects, so the handler stops running once loading finishes.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 游戏主入口类
/// </summary>
public class Main : MonoBehaviour
{
    /// <summary>
    /// Used only in asset bundle mode, where Awake and ViewHandler touch these without null checks,
    /// so all three need to be assigned in the scene.
    /// </summary>
    public Slider MainBar;
    public Text MainText;
    public GameObject BGobj;

    private Transform mRoot;
    private MainManager mMain;

    void Awake()
    {
        // An existing manager is reused first; the name lookup below runs only while Instance is
        // still null.
        mMain = MainManager.Instance;

        if (mMain == null)
        {
            GameObject go = GameObject.Find("MainManager");
            if (go == null)
            {
                go = new GameObject("MainManager");
            }

            // The result of AddComponent is not kept, so mMain is read again from
            // MainManager.Instance afterward and is non-null only if Instance by then refers to
            // that component.
            mMain = go.GetComponent<MainManager>();
            if (mMain == null)
            {
                go.AddComponent<MainManager>();
            }

            mMain = MainManager.Instance;
        }

        if (MainManager.isUseAssetBundle)
        {
            BGobj.Show();
            MainBar.gameObject.Show();
            MainText.gameObject.Show();
            // One handler serves all six events; ViewHandler picks what to show from the step
            // argument, not from which event fired.
            MonoSingleton<AssetBundleManager>.instance.CheckLocalFileHandler += this.ViewHandler;
            MonoSingleton<AssetBundleManager>.instance.DownloadLocalFileHandler += this.ViewHandler;
            MonoSingleton<AssetBundleManager>.instance.CheckNetFileHandler += this.ViewHandler;
            MonoSingleton<AssetBundleManager>.instance.DownloadNetFileHandler += this.ViewHandler;
            MonoSingleton<AssetBundleManager>.instance.InitABDataHandler += this.ViewHandler;
            MonoSingleton<AssetBundleManager>.instance.EndHandler += this.ViewHandler;
        }

    }

    //进度变化回调
    private void ViewHandler(CheckAssetBundleStep step, params object[] param)
    {
        switch (step)
        {
            // Steps without a case are ignored; each case sets both bar and text together so they
            // always show the same stage.
            case CheckAssetBundleStep.InitStreamCheckData:
                MainBar.value = 1;
                MainText.text = "解析本地资源...";
                break;
            case CheckAssetBundleStep.WaitForCheckLocalFile:
                // Progress is param[1] over param[0], and both must be boxed floats because a
                // float cast on a boxed int throws. For example, 499 of 500 gives 0.998, which
                // snaps to 1 and shows about 100.0%; a zero total gives Infinity or NaN instead of
                // an exception.
                float process1 = (float)param[1] / (float)param[0];
                process1 = process1 >= 0.998f ? 1 : process1;
                MainBar.value = process1;
                MainText.text = "解压本地资源" + process1.ToString("P1");
                break;
            case CheckAssetBundleStep.InitNetCheckData:
                MainBar.value = 1;
                MainText.text = "检测网络资源...";
                break;
            case CheckAssetBundleStep.WaitForCheckNetFile:
                float process2 = (float)param[1] / (float)param[0];
                process2 = process2 >= 0.998f ? 1 : process2;
                MainBar.value = process2;
                MainText.text = "下载最新资源" + process2.ToString("P1");
                break;
            case CheckAssetBundleStep.InitData:
                float process3 = (float)param[1] / (float)param[0];
                process3 = process3 >= 0.998f ? 1 : process3;
                MainBar.value = process3;
                MainText.text = "读取资源中..." + process3.ToString("P1");
                break;
            case CheckAssetBundleStep.End:
                // Removing all six subscriptions here stops AssetBundleManager from calling into
                // this component after loading ends.
                MonoSingleton<AssetBundleManager>.instance.CheckLocalFileHandler -= this.ViewHandler;
                MonoSingleton<AssetBundleManager>.instance.DownloadLocalFileHandler -= this.ViewHandler;
                MonoSingleton<AssetBundleManager>.instance.CheckNetFileHandler -= this.ViewHandler;
                MonoSingleton<AssetBundleManager>.instance.DownloadNetFileHandler -= this.ViewHandler;
                MonoSingleton<AssetBundleManager>.instance.InitABDataHandler -= this.ViewHandler;
                MonoSingleton<AssetBundleManager>.instance.EndHandler -= this.ViewHandler;
                BGobj.Hide();
                MainBar.gameObject.Hide();
                MainText.gameObject.Hide();
                break;
        }
    }

}
