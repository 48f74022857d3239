/*
 * Checks the hub map scene. Each test seeds save prefs, starts the map through StartLevel and then
 * looks objects up by name, to see which bridges, staffs, indicators and skies exist or how they
 * look. Prefs persist between starts within a test, so Hub can be called a second time to see the
 * effect of values set after the first start.
 */
using UnityEngine;
using Xunit;

public class HubTests : Host
{
	/// <summary>
	/// Whether an object stands depends only on GameObject.Find returning something for that name.
	/// </summary>
	static bool Stands (string name) { return GameObject.Find (name) != null; }

	static void Hub ()
	{
		StartLevel ("map");
	}

	[Fact]
	public void ABridgeOpensOnceItsLevelHasATime ()
	{
		Hub ();
		Assert.False (Stands ("bridgeForest2"));
		// Any saved time for Forest2 opens its bridge on the next hub start.
		PlayerPrefs.SetFloat ("Forest2Time", 30f);
		Hub ();
		Assert.True (Stands ("bridgeForest2"));
		NoScriptThrew ();
	}

	[Fact]
	public void RealmEndBridgesNeedEveryLateLevel ()
	{
		// Clouds and Islands get times only for levels 4 and 5, Forest for levels 5 and 6, and
		// Glacier for levels 4 to 6, with 0.5 for level 4. The asserts fix which realm-end bridges
		// this mix opens.
		PlayerPrefs.SetFloat ("Clouds4Time", 30f);
		PlayerPrefs.SetFloat ("Clouds5Time", 30f);
		PlayerPrefs.SetFloat ("Forest5Time", 30f);
		PlayerPrefs.SetFloat ("Forest6Time", 30f);
		PlayerPrefs.SetFloat ("Glacier4Time", 0.5f);
		PlayerPrefs.SetFloat ("Glacier5Time", 30f);
		PlayerPrefs.SetFloat ("Glacier6Time", 30f);
		PlayerPrefs.SetFloat ("Islands4Time", 30f);
		PlayerPrefs.SetFloat ("Islands5Time", 30f);
		Hub ();
		Assert.False (Stands ("bridgeClouds6"));
		Assert.True (Stands ("bridgeForest6"));
		Assert.False (Stands ("bridgeGlacier5"));
		Assert.True (Stands ("bridgeGlacier6"));
		Assert.False (Stands ("bridgeIslands6"));
		NoScriptThrew ();
	}

	[Fact]
	public void TheElderAndParrotBridgesFollowTheirFlags ()
	{
		PlayerPrefs.SetInt ("CloudsElder", 1);
		Hub ();
		Assert.False (Stands ("bridgeGlacier0"));
		Assert.False (Stands ("bridgeallParrots"));
		PlayerPrefs.SetInt ("IslandsElder", 1);
		// Sets the Parrot flag for levels 1 to 6 of each realm in Scenes.Realms.
		foreach (string realm in Example.Scenes.Realms)
			for (int n = 1; n <= 6; n++) PlayerPrefs.SetInt (realm + n + "Parrot", 1);
		PlayerPrefs.SetInt ("allParrots", 1);
		Hub ();
		Assert.True (Stands ("bridgeGlacier0"));
		Assert.True (Stands ("bridgeallParrots"));
		// allParrots was 1 before this start and reads 0 after it, while its bridge stands.
		Assert.Equal (0, PlayerPrefs.GetInt ("allParrots"));
		NoScriptThrew ();
	}

	[Fact]
	public void TheDemoBuildChecksOnlyTheLevelTime ()
	{
		// With demoBuild set, Forest6's own time is enough to open its bridge, while Forest2,
		// which has no time, stays shut.
		PlayerPrefs.SetInt ("demoBuild", 1);
		PlayerPrefs.SetFloat ("Forest6Time", 30f);
		Hub ();
		Assert.True (Stands ("bridgeForest6"));
		Assert.False (Stands ("bridgeForest2"));
		NoScriptThrew ();
	}

	[Fact]
	public void StaffsIndicatorsAndSignsFollowTheSave ()
	{
		// CloudsWand brings out the Clouds staff. Islands1's time swaps its grey indicator for the
		// lit one, Forest1 with no time keeps the grey one, and the forest sign has no texture.
		PlayerPrefs.SetInt ("CloudsWand", 1);
		PlayerPrefs.SetFloat ("Islands1Time", 20f);
		Hub ();
		Assert.True (Stands ("staffClouds"));
		Assert.False (Stands ("staffForest"));
		Assert.True (Stands ("indicatorIslands1"));
		Assert.False (Stands ("indicatorGreyIslands1"));
		Assert.False (Stands ("indicatorForest1"));
		Assert.True (Stands ("indicatorGreyForest1"));
		Assert.Null (GameObject.Find ("signForest").GetComponent<Renderer> ().material.mainTexture);
		NoScriptThrew ();
	}

	[Fact]
	public void AStaffWithTheRealmCheckDisabledGoesOnceTheWandIsFound ()
	{
		PlayerPrefs.SetInt ("ForestWand", 1);
		Hub ();
		// The fields are set right after AddComponent, before any frame runs. Two frames later the
		// staff has gone because ForestWand is 1.
		hubStaff_c staff = new GameObject ("oldStaff").AddComponent<hubStaff_c> ();
		staff.myRealm = "Forest";
		staff.realmCheckDisabled = true;
		Frames (2);
		Assert.False (Stands ("oldStaff"));
		NoScriptThrew ();
	}

	[Fact]
	public void TheSkyChangerSwitchesTheSkyWhenThePlayerWalksIn ()
	{
		Hub ();
		// Moving to x -15 puts the player inside the clouds sky changer, as the asserts show. The
		// 120 frames give the fade time to finish.
		GameObject.Find ("player").transform.position = new Vector3 (-15, 0.05f, 0);
		Frames (120);
		Assert.True (GameObject.Find ("sky_cylinder_clouds").GetComponent<Renderer> ().material.color.a > 0.9f);
		Assert.True (GameObject.Find ("sky_cylinder_forest").GetComponent<Renderer> ().material.color.a < 0.1f);
		NoScriptThrew ();
	}
}
