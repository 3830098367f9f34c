/*
 * Keeps game-wide state in public static fields, which outlive scene loads because they belong to
 * the class, not to any scene object. The state includes the chosen character and level,
 * completion flags for each tailoring step, lock-button presses, and MiniGameCallFrom, which tells
 * MiniGameSelection where Back returns. Other scripts read and write these fields directly; for
 * example, SewingCollideWithLine sets SewingFail. resetAllVariables puts the per-level flags back
 * to their starting values.
 */
using UnityEngine;

/// <summary>
/// The fields are reached through the class name, so they work whether or not a StaticVariables
/// component is in the loaded scene.
/// </summary>
public class StaticVariables : MonoBehaviour {

    /// <summary>
    /// Character and level numbering starts at 1 here.
    /// </summary>
    public static int CharacterSelected = 1;
    public static int LevelSelect = 1;
    public static bool LeftPieceCut = false;
    public static bool RightPieceCut = false;
    public static bool UpperPieceCut = false;
    public static bool LowerPieceCut = false;
    /// <summary>
    /// With no initializer, RandomTeeth starts at 0.
    /// </summary>
    public static int RandomTeeth;
    public static bool levelButtonAnimationBool = false;

    public static bool isDoneLevel1 = false;
    public static bool isDoneLevel2 = false;
    public static bool isDoneLevel3 = false;
    public static bool isDoneTemp1 = false;
    public static bool isDoneTemp2 = false;
    public static bool isDoneTemp3 = false;

    public static bool isApronDoneBool = false;
    public static bool isApronDoneBoolComplete = false;
    /// <summary>
    /// With no initializer, trackCounter starts at 0f.
    /// </summary>
    public static float trackCounter;
    public static bool ScissorMoveToHand = false;
    public static bool ApronMove = false;
    /// <summary>
    /// SewingCollideWithLine sets this to true when the sewing object touches a Line, and
    /// resetAllVariables clears it.
    /// </summary>
    public static bool SewingFail = false;
    public static bool SewingDone = false;
    public static bool SizeMeasure = false;
    public static bool SprayAnim1 = false, SprayAnim2 = false, SprayAnim3 = false;
    public static bool PressAnim1 = false, PressAnim2 = false, PressAnim3 = false;
    public static bool ChalkDotsDone = false;
    public static bool PinsAttachToClothes = false;
    public static bool Level1Complete = false;
    public static bool SandlesPick = false, ButtonsPick = false, HandBagPick = false, ClipsPick = false;

    public static bool Lock1CharacterPressed = false, Lock2CharacterPressed = false;
    public static bool Lock1LevelPressed = false, Lock2LevelPressed = false, Lock3LevelPressed = false;
    public static bool ClothSelected = false;
    public static bool SprayDone = false;
    public static bool IronDone = false;
    public static bool ScissorCutDone = false;
    public static bool ClothMove = false;
    public static bool ReelMove = false;
    public static bool BagsAttach = false;

    /// <summary>
    /// A value of 1 or 2 makes MiniGameSelection.BackButton load build index 1 or 2 and reset this
    /// to 0; any other value, including the default 0, makes Back do nothing.
    /// </summary>
    public static int MiniGameCallFrom;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Clears per-level progress only. CharacterSelected, LevelSelect, RandomTeeth, trackCounter,
    /// levelButtonAnimationBool, the isDone flags and MiniGameCallFrom keep their values. A new
    /// static flag must be added here by hand if it should reset.
    /// </summary>
    public static void resetAllVariables()
    {
        // Each assignment below sets a flag back to false, the same as its initializer, so the
        // next level starts from the launch state for these flags.
        isApronDoneBool = false;
        isApronDoneBoolComplete = false;
        ScissorMoveToHand = false;
        LeftPieceCut = false;
        RightPieceCut = false;
        UpperPieceCut = false;
        LowerPieceCut = false;
        SewingFail = false;
        SewingDone =false;
        SizeMeasure = false;
        SprayAnim1 = false;
        SprayAnim2 = false;
        SprayAnim3 = false;
        PressAnim1 = false;
        PressAnim2 = false;
        PressAnim3 = false;
        ChalkDotsDone = false;
        Level1Complete=false;
        PinsAttachToClothes=false;
        Lock1CharacterPressed = false;
        Lock2CharacterPressed = false;
        Lock1LevelPressed = false;
        Lock2LevelPressed = false;
        Lock3LevelPressed = false;
        ClothSelected=false;
        ApronMove=false;
        SprayDone=false;
        IronDone=false;
        ScissorCutDone=false;
        ClothMove=false;
        ReelMove=false;
        BagsAttach=false;
        SandlesPick = false; ButtonsPick = false; HandBagPick = false; ClipsPick = false;
}
}
