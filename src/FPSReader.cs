/*
 * Measures frame rate for analytics: Update keeps an exponentially smoothed frame rate, and a
 * self-restarting coroutine copies it, rounded, into a ten-slot buffer once a second. After ten
 * samples the next pass averages the buffer, resets the counter and total, and passes the average
 * to GetRange. GetRange picks a five-wide bucket and logs it as an event name to Facebook (when
 * initialized), Flurry and the console. The first instance survives scene loads, and copies
 * created later remove themselves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using Analytics;

public class FPSReader : MonoBehaviour
{

    float deltaTime = 0;
    static FPSReader _Instance;
    int SecCount = 1;
    float[] FPSec;
    float fps;
    /// <summary>
    /// The static reference decides ownership: the first instance to wake keeps it, and any later
    /// one destroys its own GameObject, so a scene that also holds this component adds no second
    /// reporter.
    /// </summary>
    void Awake()
    {

        if (!_Instance)
        {
            _Instance = this;

        }
        else
        {
            Debug.Log(this.gameObject);
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    void Start(){

        // Slot SecCount - 1 holds the sample for each second of the current ten-second window.
        FPSec =new float[10];
        StartCoroutine(FPSsec());
    }

    void Update()
    {
        // Same 10% smoothing toward each new frame time; fps is its reciprocal, so a smoothed
        // 0.016 s gives 62.5.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        fps = 1.0f / deltaTime;
    }

    IEnumerator FPSsec()
    {

        // SecCount reaches 11 only after ten samples were stored, so every slot holds a value from
        // this window. Example: samples summing to 583 give 58.3, rounded to 58, reported as the
        // 56-60 bucket.
        if (SecCount > 10)
        {
            for (int i = 0; i <10; i++)
            {
                TotFps = TotFps + FPSec[i];
            }
            // Mathf.RoundToInt sends halves to the even integer, so a sum of 585 gives 58.5 and
            // becomes 58.
            AvgFPS = Mathf.RoundToInt(TotFps / 10);

            SecCount = 1;
           GetRange(AvgFPS);
            TotFps = 0;
        }

        // The sample is taken after the one-second wait, so the first slot is filled about a
        // second after Start.
        yield return new WaitForSeconds(1f);
        // Only the slot at SecCount - 1 is written; SecCount stays in 1..10 here because the check
        // above resets it after 10.
        for (int i = 0; i < 10; i++)
        {
            if (i == SecCount - 1)
            {
                FPSec[i] = Mathf.Round(fps);
            }
        }
        SecCount=SecCount + 1;

       // Starting a fresh copy of this coroutine, rather than looping, continues the cycle; the
       // new copy runs its average check at once, then waits.
       StartCoroutine( FPSsec());
    }
    /// <summary>
    /// Running sum of the ten samples during averaging; zero between windows.
    /// </summary>
    float TotFps;
    /// <summary>
    /// Last ten-second average, rounded to a whole frame rate.
    /// </summary>
    int AvgFPS;

    /// <summary>
    /// Receives a whole-number average, so the inclusive integer bounds of the branches leave no
    /// gaps: 1-5, 6-10 and so on up to 96-100, then anything above 100. Each branch sends the same
    /// name to Facebook only once its SDK is initialized, and to Flurry and the console
    /// unconditionally.
    /// </summary>
    void GetRange(float FPS)
    {
        //Reading the avg FPS and sending to respective FB event
        if (FPS >= 1 && FPS <= 5)
        {
            //1-5
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (1-5)", 1f, null);
          Flurry.Instance.LogEvent("FPS (1-5)");
            Debug.Log("FPS (1-5)");



        }
        else if (FPS >= 6 && FPS <= 10)
        {
            //6-10
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (6-10)", 1f, null);
          Flurry.Instance.LogEvent("FPS (6-10)");
            Debug.Log("FPS (6-10)");

        }
        else if (FPS >= 11 && FPS <= 15)
        {
            //11-15
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (11-15)", 1f, null);
          Flurry.Instance.LogEvent("FPS (11-15)");
            Debug.Log("FPS (11-15)");

        }
        else if (FPS >= 16 && FPS <= 20)
        {
            //16-20
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (16-20)", 1f, null);
          Flurry.Instance.LogEvent("FPS (16-20)");
            Debug.Log("FPS (16-20)");

        }
        else if (FPS >= 21 && FPS <= 25)
        {
            //21-25
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (21-25)", 1f, null);
          Flurry.Instance.LogEvent("FPS (21-25)");
            Debug.Log("FPS (21-25)");

        }
        else if (FPS >= 26 && FPS <= 30)
        {
            //26-30
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (26-30)", 1f, null);
          Flurry.Instance.LogEvent("FPS (26-30)");
            Debug.Log("FPS (26-30)");

        }
        else if (FPS >= 31 && FPS <= 35)
        {
            //31-35
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (31-35)", 1f, null);
          Flurry.Instance.LogEvent("FPS (31-35)");
            Debug.Log("FPS (31-35)");

        }
        else if (FPS >= 36 && FPS <= 40)
        {
            //36-40
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (36-40)", 1f, null);
          Flurry.Instance.LogEvent("FPS (36-40)");
            Debug.Log("FPS (36-40)");

        }
        else if (FPS >= 41 && FPS <= 45)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (41-45)", 1f, null);
          Flurry.Instance.LogEvent("FPS (41-45)");
            Debug.Log("FPS (41-45)");

        }
        else if (FPS >= 46 && FPS <= 50)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (46-50)", 1f, null);
          Flurry.Instance.LogEvent("FPS (46-50)");
            Debug.Log("FPS (46-50)");

        }
        else if (FPS >= 51 && FPS <= 55)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (51-55)", 1f, null);
          Flurry.Instance.LogEvent("FPS (51-55)");
            Debug.Log("FPS (51-55)");

        }
        else if (FPS >= 56 && FPS <= 60)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (56-60)", 1f, null);
          Flurry.Instance.LogEvent("FPS (56-60)");
            Debug.Log("FPS (56-60)");

        }
        else if (FPS >= 61 && FPS <= 65)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (61-65)", 1f, null);
          Flurry.Instance.LogEvent("FPS (61-65)");
            Debug.Log("FPS (61-65)");

        }
        else if (FPS >= 66 && FPS <= 70)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (66-70)", 1f, null);
          Flurry.Instance.LogEvent("FPS (66-70)");
            Debug.Log("FPS (66-70)");

        }
        else if (FPS >= 71 && FPS <= 75)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (71-75)", 1f, null);
          Flurry.Instance.LogEvent("FPS (71-75)");
            Debug.Log("FPS (71-75)");

        }
        else if (FPS >= 76 && FPS <= 80)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (76-80)", 1f, null);
          Flurry.Instance.LogEvent("FPS (76-80)");
            Debug.Log("FPS (76-80)");

        }
        else if (FPS >= 81 && FPS <= 85)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (81-85)", 1f, null);
          Flurry.Instance.LogEvent("FPS (81-85)");
            Debug.Log("FPS (81-85)");

        }
        else if (FPS >= 86 && FPS <= 90)
        {
            //86-90
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (86-90)", 1f, null);
          Flurry.Instance.LogEvent("FPS (86-90)");
            Debug.Log("FPS (86-90)");

        }
        else if (FPS >= 91 && FPS <= 95)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (91-95)", 1f, null);
          Flurry.Instance.LogEvent("FPS (91-95)");
            Debug.Log("FPS (91-95)");

        }
        else if (FPS >= 96 && FPS <= 100)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (96-100)", 1f, null);
          Flurry.Instance.LogEvent("FPS (96-100)");
            Debug.Log("FPS (96-100)");

        }
        else if (FPS > 100)
        {
            if (FB.IsInitialized)
                FB.LogAppEvent("FPS (100>>)", 1f, null);
          Flurry.Instance.LogEvent("FPS (100>>)");
            Debug.Log("FPS (100>>)");

        }
        else
        {
            // An average below 1, such as 0 when every sample rounded to zero, matches no bucket
            // and is only written to the console.
            Debug.Log("Garbage Values");
        }

    }

   
}
