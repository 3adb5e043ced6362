/*
 * Holds game-wide state in static fields, so values persist across scene loads and are read and
 * written directly by other scripts, such as CharacterNo by the selection and blink scripts. Most
 * fields are surgery-step flags; resetAllVariables returns every flag to false and the two app
 * ints to 0, but leaves LevelNO as it is.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {

	public static int LevelNO;
   // HIP SURGERY 

	public static bool injectionCollideToHand;
	public static bool cut1Complete;
	public static bool cut2Complete;
	public static bool cut3Complete;
	public static bool pluckingTool1Attach;
	public static bool pluckingTool2Attach;
	public static bool pluckingTool3Attach;
	public static bool tweezer1Use;
	public static bool tweezer2Use;
	public static bool tweezer1Zoom;
	public static bool tweezer2Zoom;
	public static bool LightMoveToPatient;
	public static bool injectionInject;
	public static bool SthetoscopeUSe;


	/// <summary>
	/// One flag per stitch per cut: the first number is the stitch (1 to 4) and the second the cut
	/// (1 to 3), twelve in all.
	/// </summary>
	public static bool Stitch1Cut1Treat,Stitch2Cut1Treat,Stitch3Cut1Treat,Stitch4Cut1Treat;

	public static bool Stitch1Cut2Treat,Stitch2Cut2Treat,Stitch3Cut2Treat,Stitch4Cut2Treat;

	public static bool Stitch1Cut3Treat,Stitch2Cut3Treat,Stitch3Cut3Treat,Stitch4Cut3Treat;

	public static bool bandage1Done,bandage2Done,bandage3Done,bandage4Done;
	/// <summary>
	/// EyesBlinking reads bandage7Done at start to swap the character's base image for its fourth
	/// child's.
	/// </summary>
	public static bool bandage5Done,bandage6Done,bandage7Done;

	public static bool bugPick;

	public static  bool TweezerTrayCollide1,TweezerTrayCollide2;

	public static bool LiverClip;

	public static bool LiverOnTray;
// END HIP 

// APP VARIABLES 
	public static int kneeSurgeryNo=1;

	/// <summary>
	/// Index into the character arrays: SelectCharacter sets 0 or 1, and a reset returns it to 0.
	/// </summary>
	public static int CharacterNo;
// END APP VARIABLES 

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public static void resetAllVariables()
	{
		StaticVariables.injectionCollideToHand = false;
		StaticVariables.cut1Complete = false;
		StaticVariables.cut2Complete = false;
		StaticVariables.cut3Complete = false;
		StaticVariables.pluckingTool1Attach = false;
		StaticVariables.pluckingTool2Attach = false;
		StaticVariables.pluckingTool3Attach = false;
		StaticVariables.tweezer1Use = false;
		StaticVariables.tweezer2Use = false;
		StaticVariables.tweezer1Zoom = false;
		StaticVariables.tweezer2Zoom = false;
		StaticVariables.LightMoveToPatient = false;
		StaticVariables.injectionInject = false;
		StaticVariables.SthetoscopeUSe = false;


		StaticVariables.Stitch1Cut1Treat = false;
		StaticVariables.Stitch2Cut1Treat = false;
		StaticVariables.Stitch3Cut1Treat = false;
		StaticVariables.Stitch4Cut1Treat = false;

		StaticVariables.Stitch1Cut2Treat = false;
		StaticVariables.Stitch2Cut2Treat = false;
		StaticVariables.Stitch3Cut2Treat = false;
		StaticVariables.Stitch4Cut2Treat = false;

		StaticVariables.Stitch1Cut3Treat = false;
		StaticVariables.Stitch2Cut3Treat = false;
		StaticVariables.Stitch3Cut3Treat = false;
		StaticVariables.Stitch4Cut3Treat = false;

		StaticVariables.bandage1Done = false;
		StaticVariables.bandage2Done = false;
		StaticVariables.bandage3Done = false;
		StaticVariables.bandage4Done = false;
		StaticVariables.bandage5Done = false;
		StaticVariables.bandage6Done = false;
		StaticVariables.bandage7Done = false;

		StaticVariables.bugPick = false;

		StaticVariables.TweezerTrayCollide1 = false;
		StaticVariables.TweezerTrayCollide2 = false;
		//Liver Infected 
		StaticVariables.LiverOnTray = false;
		StaticVariables.LiverClip = false;


		StaticVariables.kneeSurgeryNo = 0;
			
			
		



		StaticVariables.CharacterNo = 0;

	}



}
