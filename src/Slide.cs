/*
 * Two Unity components that work together. AudioScript adds one AudioSource per sound to its own
 * GameObject in Awake and exposes methods that play or stop them, some of which check
 * StaticVariables.soundsEnabled first. Blue_Slide_Script finds the AudioScript on the object named
 * "Script_Holder" in Start and uses it when something enters its trigger. When a collider tagged
 * "Player" enters, it reads the PlayerPrefs keys Selected_Gun, Rag_Doll_Mode and Back_Pose to pick
 * a character prefab and a spawn point. It then hides the player, swaps the active camera and
 * shows a camera button. The trigger expects AudioScript's Awake and this script's Start to have
 * already run.
 */
using UnityEngine;
using UnityStandardAssets.Utility;

/// <summary>
/// Owns every AudioSource used for music and effects, all on the GameObject this component sits on,
/// so other scripts reach the sounds through this component and not through the sources.
/// </summary>
public class AudioScript: MonoBehaviour
{
    /// <summary>
    /// Clips are public so they can be assigned in the Inspector; a source is built below only for
    /// the clips that Awake passes to getAudioSource.
    /// </summary>
    public AudioClip bgMusic,bgWater,bghooting,buttonClick,Loading_Sound,Failed,Complete,horn,TreeClip,CarCollisonClip,HouseCollisionClip,ContainerCollisionClip,SignBoardClip,HydrantsClip,TrashCollisionClip,FenceCollisionClip,walkClip,runClip,BrickWallCollisionClip,MailBoxClip,MetalFenceClip,StreetLightsClip,BarrelClip,woodenclip;
    /// <summary>
    /// Each source stays null until Awake fills it, so calling a play method before Awake has run
    /// throws a NullReferenceException.
    /// </summary>
    AudioSource bgMusicAudioSource,bgWater_Source,bgHooting_Source,LoadingSoundSource,buttonClickSource,HornClickSource,FailedClickSource,CompleteClickSource,WoodenClipSource,StreetLightSource,BarrelClipSource,MetalFenceSource,MailBoxSource,BrickWallCollisionSource;
    /// <summary>
    /// Adds a new AudioSource component on every call rather than reusing one, so each clip gets
    /// its own independent source and several can sound at once; the caller keeps the returned
    /// reference.
    /// </summary>
    AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        AudioSource audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.clip = clip;
        audioSource.loop = loop;
        audioSource.playOnAwake = playAwake;
        audioSource.volume = vol;
        return audioSource;
    }
    /// <summary>
    /// Builds the sources once, when the component loads. The three background sources loop and are
    /// flagged to play on awake, the one-shot effects do neither, and the loading sound loops but
    /// waits for an explicit call.
    /// </summary>
    void Awake()
    {
        // Background music runs at 0.2 volume, a fifth of the 1.0 used by every other source, so
        // effects stay audible over it.
        bgMusicAudioSource = getAudioSource(bgMusic, true, true, 0.2f);
        bgWater_Source = getAudioSource(bgWater, true, true, 1f);
        bgHooting_Source = getAudioSource(bghooting, true, true, 1f);
        buttonClickSource = getAudioSource(buttonClick, false, false, 1f);
        HornClickSource = getAudioSource(horn, false, false, 1f);
        FailedClickSource = getAudioSource(Failed, false, false, 1f);
        CompleteClickSource = getAudioSource(Complete, false, false, 1f);
        WoodenClipSource = getAudioSource(woodenclip, false, false, 1f); 
        StreetLightSource = getAudioSource(StreetLightsClip, false, false, 1f); 
        BarrelClipSource = getAudioSource(BarrelClip, false, false, 1f); 
        MetalFenceSource = getAudioSource(MetalFenceClip, false, false, 1f); 
        MailBoxSource = getAudioSource(MailBoxClip, false, false, 1f); 
        BrickWallCollisionSource = getAudioSource(BrickWallCollisionClip, false, false, 1f); 
        // Looping with playOnAwake off means this sound starts only through playLoadingSound and
        // keeps repeating until its source is stopped.
        LoadingSoundSource = getAudioSource(Loading_Sound, true, false, 1f);
    }
    /// <summary>
    /// The int is a command code, not an animation index. -1 starts the music only when sounds are
    /// enabled, -2 stops it whatever the setting, and any other value does nothing. For example,
    /// playMusic(-1) with soundsEnabled false leaves the music silent.
    /// </summary>
    public void playMusic(int animation)
    {
		if (StaticVariables.soundsEnabled && animation == -1)
        {

            bgMusicAudioSource.Play();
        }
        // Stopping is not gated on soundsEnabled, so music that is already playing can still be
        // silenced after sounds are turned off.
        if (animation == -2)
        {
            bgMusicAudioSource.Stop();
        }

    }
	/// <summary>
	/// Same -1 start / -2 stop protocol as playMusic, applied to the looping water source.
	/// Blue_Slide_Script calls it with -1 when something enters the slide trigger.
	/// </summary>
	public void playWaterSwiming(int animation)
	{
		if (StaticVariables.soundsEnabled && animation == -1)
		{
			
			bgWater_Source.Play();
		}
		if (animation == -2)
		{
			bgWater_Source.Stop();
		}
		
	}
	/// <summary>
	/// Same -1 start / -2 stop protocol as playMusic, for the looping hooting source; other values
	/// are ignored.
	/// </summary>
	public void playHooting(int animation)
	{
		if (StaticVariables.soundsEnabled && animation == -1)
		{
			
			bgHooting_Source.Play();
		}
		if (animation == -2)
		{
			bgHooting_Source.Stop();
		}
		
	}
    /// <summary>
    /// Plays only while sounds are enabled. Calling AudioSource.Play on a source that is already
    /// playing restarts it from the beginning, so rapid clicks cut each other off instead of
    /// overlapping.
    /// </summary>
    public void playButtonClickSound()
    {
		if (StaticVariables.soundsEnabled) {
			buttonClickSource.Play ();
		} 
    }
    /// <summary>
    /// Gated on soundsEnabled the same way as the button click, with the same restart-on-repeat
    /// behaviour.
    /// </summary>
    public void playHornClickSound()
    {
		if (StaticVariables.soundsEnabled) {
			HornClickSource.Play ();
		}
    }
	/// <summary>
	/// Unlike the click and horn methods, this does not check soundsEnabled, so the fail sound
	/// plays even when sounds are switched off.
	/// </summary>
	public void playFailSound()
	{
		FailedClickSource.Play ();
	}
	/// <summary>
	/// No soundsEnabled check here either; the completion sound plays whatever the setting.
	/// </summary>
	public void playCompleteSound()
	{
		CompleteClickSource.Play ();
	}
    /// <summary>
    /// This and the collision-style methods below play their source directly with no soundsEnabled
    /// check. Each has its own source, so different impacts can sound together, but a repeat of the
    /// same one restarts it.
    /// </summary>
    public void playMailBoxSound()
    {
			MailBoxSource.Play ();
    }
    public void playMetalFenceSound()
    {
        MetalFenceSource.Play();
    }
    public void playBarrelClipSound()
    {
        BarrelClipSource.Play();
    }
    public void playStreetLightsSound()
    {
        StreetLightSource.Play();
    }
    public void playwoodenclipSound()
    {
        WoodenClipSource.Play();
    }
    public void playBrickWallCollisionSound()
    {
        BrickWallCollisionSource.Play();
    }
	/// <summary>
	/// Starts the looping loading source with no soundsEnabled check; it keeps looping until
	/// something stops that source.
	/// </summary>
	public void playLoadingSound()
	{
		LoadingSoundSource.Play ();
	}
}
/// <summary>
/// Trigger on a slide that swaps the live player for a spawned character when the player enters it.
/// The character is a ragdoll or an animated belly/back slider, and the camera moves to a follow
/// view.
/// </summary>
public class Blue_Slide_Script : MonoBehaviour {
    /// <summary>
    /// Overwritten in Start by a lookup on the object named "Script_Holder", so any Inspector value
    /// is replaced.
    /// </summary>
    public AudioScript audio_Obj;
    /// <summary>
    /// Also reassigned in Start. Used in Rag_Doll_Mode 2 to enable Flower_Triggering_Script_Real.
    /// </summary>
    public GameObject Script_Holder;
    /// <summary>
    /// The four *_Ragdoll prefabs are spawned when Rag_Doll_Mode is 1, chosen by Selected_Gun: Remy
    /// for 1, Strange_1 for 2, Malcolm for 3 and Strange_2 for 4.
    /// </summary>
    public GameObject Remy_Ragdoll;
    public GameObject Malcolm_Ragdoll;
    public GameObject Strange_1_Ragdoll;
    public GameObject Strange_2_Ragdoll;
    /// <summary>
    /// The four *_Belly_AC prefabs are spawned when Rag_Doll_Mode is 2. Their root must carry an
    /// Animator, because its "Decision" bool is set right after spawning.
    /// </summary>
    public GameObject Remy_Belly_AC;
    public GameObject Malcolm_Belly_AC;
    public GameObject Strange_1_Belly_AC;
    public GameObject Strange_2_Belly_AC;
    /// <summary>
    /// Spawn point used whenever Back_Pose is 1, in both ragdoll and animated modes.
    /// </summary>
    public GameObject this_Slide_Initial_Back_Point;
    /// <summary>
    /// Spawn point used only for Rag_Doll_Mode 2 with Back_Pose 2.
    /// </summary>
    public GameObject this_Slide_Initaial_Animation_Belly_Point;
    /// <summary>
    /// Spawn point used only for Rag_Doll_Mode 1 with Back_Pose 2.
    /// </summary>
    public GameObject this_Slide_Initial_Belly_Point;
    /// <summary>
    /// The four player cameras are all switched off on entry so the single Camera below is the one
    /// that renders.
    /// </summary>
    public GameObject Player_Cam_1;
    public GameObject Player_Cam_2;
    public GameObject Player_Cam_3;
    public GameObject Player_Cam_4;
    /// <summary>
    /// Activated on entry; it must carry a SmoothFollow component, which the ragdoll branches
    /// enable.
    /// </summary>
    public GameObject Camera;
    /// <summary>
    /// Hidden in Start and shown by every spawning branch; the second button is only hidden here.
    /// </summary>
    public GameObject Slide_Cmaera_button;
    public GameObject Slide_Cmaera_button2;
    // Use this for initialization
    void Start () {
        // GameObject.Find returns null when no active object has this name, and GetComponent on
        // that null throws, so the scene needs an active "Script_Holder" carrying an AudioScript.
        audio_Obj = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
        Script_Holder = GameObject.Find("Script_Holder");
        // Both camera buttons start hidden; a successful trigger later reveals only the first.
        Slide_Cmaera_button.SetActive(false);
        Slide_Cmaera_button2.SetActive (false);
    }
	
    /// <summary>
    /// Runs for any collider entering this trigger. Nothing happens unless this object's first
    /// child is inactive. Transform.GetChild(0) throws if the slide has no children, so the slide
    /// must keep at least one.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (transform.GetChild(0).gameObject.activeInHierarchy==false)
        {
            // The water sound is requested before the Player tag is checked, so any collider can
            // start it. PlayerPrefs.GetInt returns 0 for a missing key, so with Rag_Doll_Mode
            // unset it plays, provided sounds are enabled in AudioScript.
            if (PlayerPrefs.GetInt("Rag_Doll_Mode") != 1)
            {
                audio_Obj.playWaterSwiming(-1);
            }
            // Selected_Gun 1 picks the Remy prefabs. Inside each character block the two keys give
            // four cases: mode 1 or 2 times pose 1 or 2. Any other value of either key spawns
            // nothing and leaves the player active.
            if (col.gameObject.tag == "Player" && PlayerPrefs.GetInt("Selected_Gun") == 1)
            {
                print("Remy= = " + col.gameObject.name);
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 1 && PlayerPrefs.GetInt("Back_Pose") == 1)
                {
                    // Ragdoll mode, back pose: spawns a copy of the ragdoll prefab at the back
                    // spawn point with that point's rotation.
                    Instantiate(Remy_Ragdoll, this_Slide_Initial_Back_Point.transform.position, this_Slide_Initial_Back_Point.transform.rotation);
                    Remy_Ragdoll.gameObject.transform.position = this_Slide_Initial_Back_Point.transform.position;
                    Remy_Ragdoll.gameObject.transform.rotation = this_Slide_Initial_Back_Point.transform.rotation;
                    // Clears this slide's own tag, so anything that later selects objects by the
                    // tag it had no longer matches it.
                    gameObject.tag = "Untagged";
                    // Deactivating the entering player object also removes its collider from the
                    // scene, so it raises no further trigger events.
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    // Only after all four player cameras are off is the slide camera enabled, so
                    // exactly one of these cameras is rendering.
                    Camera.SetActive(true);
                    // Ragdoll branches hand the view to SmoothFollow from the standard assets; the
                    // animated branches enable Flower_Triggering_Script_Real instead and leave
                    // SmoothFollow as it is.
                    Camera.GetComponent<SmoothFollow>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Ragdoll mode with pose 2 uses the plain belly point, not the animation belly
                // point used in mode 2.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 1 && PlayerPrefs.GetInt("Back_Pose") == 2)
                {
                    Instantiate(Remy_Ragdoll, this_Slide_Initial_Belly_Point.transform.position, this_Slide_Initial_Belly_Point.transform.rotation);
                    Remy_Ragdoll.gameObject.transform.position = this_Slide_Initial_Belly_Point.transform.position;
                    Remy_Ragdoll.gameObject.transform.rotation = this_Slide_Initial_Belly_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Camera.GetComponent<SmoothFollow>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Animated mode, back pose: the spawned instance is kept so its own Animator can
                // be configured, unlike the ragdoll branches.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 2 && PlayerPrefs.GetInt("Back_Pose") == 1)
                {
                    GameObject Instance = (GameObject)Instantiate(Remy_Belly_AC, this_Slide_Initial_Back_Point.transform.position, this_Slide_Initial_Back_Point.transform.rotation);
                    Instance.gameObject.transform.position = this_Slide_Initial_Back_Point.transform.position;
                    Instance.gameObject.transform.rotation = this_Slide_Initial_Back_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    // "Decision" is true for the back pose and false for the belly pose. The
                    // Animator on the spawned copy uses it to choose which slide animation to
                    // play.
                    Instance.GetComponent<Animator>().SetBool("Decision", true);
                    print("animator value = " + Instance.GetComponent<Animator>().GetBool("Decision"));
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    // GetComponent returns null if Script_Holder lacks
                    // Flower_Triggering_Script_Real, and setting enabled on that null throws
                    // before the camera button is shown.
                    Script_Holder.GetComponent<Flower_Triggering_Script_Real>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Animated mode, belly pose: spawns at the animation belly point and sets Decision
                // to false.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 2 && PlayerPrefs.GetInt("Back_Pose") == 2)
                {
                    GameObject Instance = (GameObject)Instantiate(Remy_Belly_AC, this_Slide_Initaial_Animation_Belly_Point.transform.position, this_Slide_Initaial_Animation_Belly_Point.transform.rotation);
                    Instance.gameObject.transform.position = this_Slide_Initaial_Animation_Belly_Point.transform.position;
                    Instance.gameObject.transform.rotation = this_Slide_Initaial_Animation_Belly_Point.transform.rotation;
                    Instance.GetComponent<Animator>().SetBool("Decision", false);
                    print("animator value = " + Instance.GetComponent<Animator>().GetBool("Decision"));
                    col.gameObject.SetActive(false);
                    gameObject.tag = "Untagged";
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Script_Holder.GetComponent<Flower_Triggering_Script_Real>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
            }
            // Selected_Gun 2 maps to the Strange_1 prefabs, with the same four mode/pose cases and
            // the same player, tag and camera handover as the Remy block.
            if (col.gameObject.tag == "Player" && PlayerPrefs.GetInt("Selected_Gun") == 2)
            {
                print("Strange 1 = " + col.gameObject.name);
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 1 && PlayerPrefs.GetInt("Back_Pose") == 1)
                {
                    print("Should be on Back");
                    // Ragdoll back pose for Strange_1: spawned at the back point; the SmoothFollow
                    // camera takes over below.
                    Instantiate(Strange_1_Ragdoll, this_Slide_Initial_Back_Point.transform.position, this_Slide_Initial_Back_Point.transform.rotation);
                    Strange_1_Ragdoll.gameObject.transform.position = this_Slide_Initial_Back_Point.transform.position;
                    Strange_1_Ragdoll.gameObject.transform.rotation = this_Slide_Initial_Back_Point.transform.rotation;
                    col.gameObject.SetActive(false);
                    gameObject.tag = "Untagged";
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Camera.GetComponent<SmoothFollow>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 1 && PlayerPrefs.GetInt("Back_Pose") == 2)
                {
                    print("Should be on Back");
                    Instantiate(Strange_1_Ragdoll, this_Slide_Initial_Belly_Point.transform.position, this_Slide_Initial_Belly_Point.transform.rotation);
                    Strange_1_Ragdoll.gameObject.transform.position = this_Slide_Initial_Belly_Point.transform.position;
                    Strange_1_Ragdoll.gameObject.transform.rotation = this_Slide_Initial_Belly_Point.transform.rotation;
                    col.gameObject.SetActive(false);
                    gameObject.tag = "Untagged";
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Camera.GetComponent<SmoothFollow>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Animated back pose for Strange_1: Decision true at the back point.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 2 && PlayerPrefs.GetInt("Back_Pose") == 1)
                {
                    print("Should be on Belly");
                    GameObject Instance = (GameObject)Instantiate(Strange_1_Belly_AC, this_Slide_Initial_Back_Point.transform.position, this_Slide_Initial_Back_Point.transform.rotation);
                    Instance.gameObject.transform.position = this_Slide_Initial_Back_Point.transform.position;
                    Instance.gameObject.transform.rotation = this_Slide_Initial_Back_Point.transform.rotation;
                    Instance.GetComponent<Animator>().SetBool("Decision", true);
                    print("animator value = " + Instance.GetComponent<Animator>().GetBool("Decision"));
                    col.gameObject.SetActive(false);
                    gameObject.tag = "Untagged";
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Script_Holder.GetComponent<Flower_Triggering_Script_Real>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Animated belly pose for Strange_1: Decision false at the animation belly point.
                // Here the player is hidden before the Animator is set, but the result matches the
                // other blocks.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 2 && PlayerPrefs.GetInt("Back_Pose") == 2)
                {
                    print("Should be on Belly");
                    GameObject Instance = (GameObject)Instantiate(Strange_1_Belly_AC, this_Slide_Initaial_Animation_Belly_Point.transform.position, this_Slide_Initaial_Animation_Belly_Point.transform.rotation);
                    Instance.gameObject.transform.position = this_Slide_Initaial_Animation_Belly_Point.transform.position;
                    Instance.gameObject.transform.rotation = this_Slide_Initaial_Animation_Belly_Point.transform.rotation;
                    col.gameObject.SetActive(false);
                    gameObject.tag = "Untagged";
                    Instance.GetComponent<Animator>().SetBool("Decision", false);
                    print("animator value = " + Instance.GetComponent<Animator>().GetBool("Decision"));
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Script_Holder.GetComponent<Flower_Triggering_Script_Real>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
            }
            // Selected_Gun 3 maps to Malcolm, although Malcolm's prefab fields are declared before
            // the Strange_1 ones; the key value, not the field order, decides the character.
            if (col.gameObject.tag == "Player" && PlayerPrefs.GetInt("Selected_Gun") == 3)
            {
                print("Malcolm = " + col.gameObject.name);
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 1 && PlayerPrefs.GetInt("Back_Pose") == 1)
                {
                    print("Should be on Back");
                    Instantiate(Malcolm_Ragdoll, this_Slide_Initial_Back_Point.transform.position, this_Slide_Initial_Back_Point.transform.rotation);
                    Malcolm_Ragdoll.gameObject.transform.position = this_Slide_Initial_Back_Point.transform.position;
                    Malcolm_Ragdoll.gameObject.transform.rotation = this_Slide_Initial_Back_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Camera.GetComponent<SmoothFollow>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Ragdoll belly pose for Malcolm: spawned at the plain belly point with the
                // SmoothFollow camera.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 1 && PlayerPrefs.GetInt("Back_Pose") == 2)
                {
                    print("Should be on Back");
                    Instantiate(Malcolm_Ragdoll, this_Slide_Initial_Belly_Point.transform.position, this_Slide_Initial_Belly_Point.transform.rotation);
                    Malcolm_Ragdoll.gameObject.transform.position = this_Slide_Initial_Belly_Point.transform.position;
                    Malcolm_Ragdoll.gameObject.transform.rotation = this_Slide_Initial_Belly_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Camera.GetComponent<SmoothFollow>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Animated back pose for Malcolm: Decision true, and control passes to
                // Flower_Triggering_Script_Real on Script_Holder.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 2 && PlayerPrefs.GetInt("Back_Pose") == 1)
                {
                    print("Should be on Belly");
                    GameObject Instance = (GameObject)Instantiate(Malcolm_Belly_AC, this_Slide_Initial_Back_Point.transform.position, this_Slide_Initial_Back_Point.transform.rotation);
                    Instance.gameObject.transform.position = this_Slide_Initial_Back_Point.transform.position;
                    Instance.gameObject.transform.rotation = this_Slide_Initial_Back_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    Instance.GetComponent<Animator>().SetBool("Decision", true);
                    print("animator value = " + Instance.GetComponent<Animator>().GetBool("Decision"));
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Script_Holder.GetComponent<Flower_Triggering_Script_Real>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Animated belly pose for Malcolm: Decision false at the animation belly point.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 2 && PlayerPrefs.GetInt("Back_Pose") == 2)
                {
                    print("Should be on Belly");
                    GameObject Instance = (GameObject)Instantiate(Malcolm_Belly_AC, this_Slide_Initaial_Animation_Belly_Point.transform.position, this_Slide_Initaial_Animation_Belly_Point.transform.rotation);
                    Instance.gameObject.transform.position = this_Slide_Initaial_Animation_Belly_Point.transform.position;
                    Instance.gameObject.transform.rotation = this_Slide_Initaial_Animation_Belly_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    Instance.GetComponent<Animator>().SetBool("Decision", false);
                    print("animator value = " + Instance.GetComponent<Animator>().GetBool("Decision"));
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Script_Holder.GetComponent<Flower_Triggering_Script_Real>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
            }
            // Selected_Gun 4 maps to the Strange_2 prefabs. It is the last value with a block, so
            // Selected_Gun 0 or 5 matches no character.
            if (col.gameObject.tag == "Player" && PlayerPrefs.GetInt("Selected_Gun") == 4)
            {
                print("Strange 2 = " + col.gameObject.name);
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 1 && PlayerPrefs.GetInt("Back_Pose") == 1)
                {
                    print("Should be on Back");
                    Instantiate(Strange_2_Ragdoll, this_Slide_Initial_Back_Point.transform.position, this_Slide_Initial_Back_Point.transform.rotation);
                    Strange_2_Ragdoll.gameObject.transform.position = this_Slide_Initial_Back_Point.transform.position;
                    Strange_2_Ragdoll.gameObject.transform.rotation = this_Slide_Initial_Back_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Camera.GetComponent<SmoothFollow>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Ragdoll belly pose for Strange_2: spawned at the plain belly point.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 1 && PlayerPrefs.GetInt("Back_Pose") == 2)
                {
                    print("Should be on Back");
                    Instantiate(Strange_2_Ragdoll, this_Slide_Initial_Belly_Point.transform.position, this_Slide_Initial_Belly_Point.transform.rotation);
                    Strange_2_Ragdoll.gameObject.transform.position = this_Slide_Initial_Belly_Point.transform.position;
                    Strange_2_Ragdoll.gameObject.transform.rotation = this_Slide_Initial_Belly_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Camera.GetComponent<SmoothFollow>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Animated back pose for Strange_2: Decision true at the back point.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 2 && PlayerPrefs.GetInt("Back_Pose") == 1)
                {
                    print("Should be on Belly");
                    GameObject Instance = (GameObject)Instantiate(Strange_2_Belly_AC, this_Slide_Initial_Back_Point.transform.position, this_Slide_Initial_Back_Point.transform.rotation);
                    Instance.gameObject.transform.position = this_Slide_Initial_Back_Point.transform.position;
                    Instance.gameObject.transform.rotation = this_Slide_Initial_Back_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    Instance.GetComponent<Animator>().SetBool("Decision", true);
                    print("animator value = " + Instance.GetComponent<Animator>().GetBool("Decision"));
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Script_Holder.GetComponent<Flower_Triggering_Script_Real>().enabled = true;
                    Slide_Cmaera_button.SetActive(true);
                }
                // Animated belly pose for Strange_2: Decision false at the animation belly point,
                // followed by the same camera and script handover as the other animated branches.
                if (PlayerPrefs.GetInt("Rag_Doll_Mode") == 2 && PlayerPrefs.GetInt("Back_Pose") == 2)
                {
                    print("Should be on Belly");
                    GameObject Instance = (GameObject)Instantiate(Strange_2_Belly_AC, this_Slide_Initaial_Animation_Belly_Point.transform.position, this_Slide_Initaial_Animation_Belly_Point.transform.rotation);
                    Instance.gameObject.transform.position = this_Slide_Initaial_Animation_Belly_Point.transform.position;
                    Instance.gameObject.transform.rotation = this_Slide_Initaial_Animation_Belly_Point.transform.rotation;
                    gameObject.tag = "Untagged";
                    Instance.GetComponent<Animator>().SetBool("Decision", false);
                    print("animator value = " + Instance.GetComponent<Animator>().GetBool("Decision"));
                    col.gameObject.SetActive(false);
                    Player_Cam_1.SetActive(false);
                    Player_Cam_2.SetActive(false);
                    Player_Cam_3.SetActive(false);
                    Player_Cam_4.SetActive(false);
                    Camera.SetActive(true);
                    Script_Holder.GetComponent<Flower_Triggering_Script_Real>().enabled = true;
                    // Revealing the camera button is the last step of each branch, so if an
                    // earlier step throws, the button stays hidden.
                    Slide_Cmaera_button.SetActive(true);
                }
            }
        }
    }
}
