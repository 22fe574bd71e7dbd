// The two scenes as Unity's scene files would hold them: objects, components and the fields the editor would wire.
using System;
using System.Linq;
using System.Reflection;
using Holoville.HOTween;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each name is both a model under Player.Characters and, through Type.GetType in
	/// BuildGameplay, a component class in the Game assembly, so a name without such a class fails
	/// there.
	/// </summary>
	public static readonly string[] Characters = { "NoSegRind", "Ollieonidas", "Pelvis_Stressllie", "Pigi", "Poop", "Psyclestrong", "Puckman", "Revengebambo", "Robogrind", "RoyalGun", "Scarfaceplant", "Screamer" };
	/// <summary>
	/// Normal and Special fill the character lists of both Splash and HUD2; Mac and Hooper are in
	/// Normal but not in Characters.
	/// </summary>
	static readonly string[] Normal = { "Mac", "Hooper", "NoSegRind", "Pelvis_Stressllie", "Pigi", "Poop", "Psyclestrong", "Puckman", "Robogrind", "RoyalGun", "Scarfaceplant" };
	static readonly string[] Special = { "Ollieonidas", "Revengebambo", "Screamer" };

	/// <summary>
	/// These are set only by BuildGameplay and read by Commands; they stay null until the Gameplay
	/// scene has been built.
	/// </summary>
	public static HUD2 Hud;
	public static Player Player;
	public static Collider Boat;
	public static Collider Coin;

	/// <summary>
	/// Only these two names can be passed to Engine.LoadScene, and each maps to its builder.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("Splash", BuildSplash);
		Engine.AddScene("Gameplay", BuildGameplay);
	}

	static void BuildSplash()
	{
		GameObject go = new GameObject("Splash");
		// The object stays inactive while its fields are wired and is switched on only after Fill.
		go.SetActive(false);
		Splash splash = go.AddComponent<Splash>();
		splash.NormalCharacters = Named(Normal, go.transform);
		splash.SpecialCharacters = Named(Special, go.transform);
		splash.Skateboards = Named(new[] { "Aqua Breeze", "Monster Bolt", "Fire Storm" }, go.transform);
		splash.CharacterModels = new[] { new Mesh { name = "Mac" }, new Mesh { name = "Hooper" }, new Mesh { name = "Pigi" } };
		Fill(splash);
		go.SetActive(true);
	}

	static void BuildGameplay()
	{
		GameObject player = new GameObject("Player");
		player.AddComponent<Rigidbody>();
		// Player.PerformStunt schedules StuntFinished after this clip's length, so a stunt lasts 1
		// second of game time.
		Clip(player, "Stunt", 1f);
		Player = player.AddComponent<Player>();
		Player.Characters = new GameObject("Characters").transform;
		Player.Characters.parent = player.transform;
		Component screamer = null;
		// This makes 13 models, Mac plus the twelve names, all inactive; Player.Start later
		// activates only the one whose name equals the saved current character.
		foreach (string name in new[] { "Mac" }.Concat(Characters))
		{
			GameObject model = new GameObject(name);
			model.transform.parent = Player.Characters;
			model.SetActive(false);
			model.AddComponent<MeshFilter>();
			Clip(model, "LookingFront", 1f);
			Clip(model, "LookingCamera", 2f);
			if (name != "Mac")
			{
				// Mac gets no component, and screamer ends up holding the last one added.
				screamer = model.AddComponent(Type.GetType(name + ", Game"));
				Fill(screamer);
			}
		}
		// The cast needs "Screamer" to stay last in Characters; reordering that array makes this
		// line throw. The ghosts were created by Fill(screamer) above.
		foreach (Transform ghost in ((Screamer)screamer).GhostCharacters)
			ghost.gameObject.AddComponent<MeshFilter>();
		Player.CrowdBase = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			Player.CrowdBase[i] = new GameObject("CrowdBase" + i);
			Player.CrowdBase[i].AddComponent<MeshFilter>();
		}
		Player.SkateSound = player.AddComponent<AudioSource>();
		Player.SkateSound.clip = new AudioClip { name = "Skate" };
		// Fill runs after CrowdBase, Characters and SkateSound are set, because it only fills
		// fields that are still null.
		Fill(Player);
		Player.StuntCoin.SetActive(false);

		GameObject camera = new GameObject("Main Camera");
		// The tag lets Camera.main find this camera. Player.OnCollisionEnter looks for the
		// SoundManager among its children, which is why SoundManager is parented here.
		camera.tag = "MainCamera";
		// The player stays at the origin, so SmoothCameraFollow2D records an offset of (0, 3, -10)
		// and keeps it.
		camera.transform.position = new Vector3(0f, 3f, -10f);
		camera.AddComponent<Camera>();
		Gameplay gameplay = camera.AddComponent<Gameplay>();
		gameplay.Player = player;
		foreach (string effect in new[] { "CameraFlash", "BamboAnim", "PoopAnim" })
		{
			GameObject go = new GameObject(effect);
			go.transform.parent = camera.transform;
			Clip(go, effect, 1f);
			go.SetActive(false);
			// Each effect name must match a public field of Gameplay exactly; otherwise GetField
			// returns null and SetValue throws.
			typeof(Gameplay).GetField(effect).SetValue(gameplay, go);
		}
		Fill(gameplay);
		gameplay.Snow.SetActive(false);
		gameplay.Greenery.SetActive(false);
		gameplay.Sand.SetActive(false);
		camera.AddComponent<SmoothCameraFollow2D>().Target = player.transform;
		GameObject sound = new GameObject("SoundManager");
		sound.transform.parent = camera.transform;
		Fill(sound.AddComponent<SoundManager>());

		GameObject boat = new GameObject("Boat");
		boat.transform.position = new Vector3(0f, 20f, 0f);
		boat.AddComponent<MeshFilter>();
		Boat = boat.AddComponent<BoxCollider>();
		Fill(boat.AddComponent<Boat>());
		GameObject coin = new GameObject("Coin");
		// Player.OnTriggerEnter counts a coin only for colliders with this tag.
		coin.tag = "Coin";
		coin.transform.position = new Vector3(0f, -20f, 0f);
		Coin = coin.AddComponent<BoxCollider>();

		BuildHud(sound);
	}

	static void BuildHud(GameObject soundManager)
	{
		GameObject store = new GameObject("StoreCamera");
		// The store starts hidden. StoreSelect.OnEnable runs when the store is shown, and
		// OpencloseStore hides it again through its parent.
		store.SetActive(false);
		store.AddComponent<Camera>();
		GameObject storeScreen = new GameObject("StoreScreen");
		storeScreen.transform.parent = store.transform;
		Fill(storeScreen.AddComponent<StoreSelect>());

		GameObject go = new GameObject("HUD Camera");
		// HUD2 shares this object with tk2dCamera, so a message sent to this object reaches both.
		go.AddComponent<tk2dCamera>();
		Hud = go.AddComponent<HUD2>();
		Hud.HUDCam = go.AddComponent<Camera>();
		Hud.StoreCamera = store;
		Hud.StoreScreen = storeScreen;
		Hud.SoundMngr = soundManager;
		Hud.Character = Player.transform;
		GameObject characters = new GameObject("Characters");
		characters.transform.parent = go.transform;
		characters.SetActive(false);
		Hud.SimpleCharacters = Named(Normal, characters.transform);
		Hud.SpecialCharacters = Named(Special, characters.transform);
		// Commands relies on this order: 0 and 1 are the touch arrows, 3 holds the stunt meter and
		// 4 is the stunt button.
		Hud.ToShowAfterStart = Named(new[] { "UpArrow", "DownArrow", "PauseButton", "StuntBar", "StuntButton" }, go.transform);
		for (int i = 0; i < 2; i++)
		{
			// Each arrow is tagged with its own name and sits 3 units left or right and 2 down,
			// with a 2 by 2 collider, so a touch at its position lands on it.
			Hud.ToShowAfterStart[i].tag = Hud.ToShowAfterStart[i].name;
			Hud.ToShowAfterStart[i].transform.localPosition = new Vector3(i == 0 ? -3f : 3f, -2f, 0f);
			Hud.ToShowAfterStart[i].AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 1f);
		}
		Hud.StuntMeter = new GameObject("StuntMeter").AddComponent<tk2dSlicedSprite>();
		Hud.StuntMeter.transform.parent = Hud.ToShowAfterStart[3].transform;
		// Fill comes after the explicit fields so it cannot overwrite them, and before the lines
		// below, which use objects that only Fill creates.
		Fill(Hud);
		Hud.PlayerSmoke.gameObject.AddComponent<MeshRenderer>();
		Hud.PopupDialog.gameObject.AddComponent<BoxCollider>();
		// A y of -6 starts the bottom popup below the -3 line that Commands.Show uses to report it
		// as down.
		Hud.BottomPopup.transform.localPosition = new Vector3(0f, -6f, -7f);
		Hud.MilestonePopup.localPosition = new Vector3(0f, 4f, 0f);
		foreach (GameObject hidden in Hud.ToShowAfterStart)
			hidden.SetActive(false);
		foreach (GameObject hidden in Hud.CoinsCollectBase)
			hidden.SetActive(false);
		foreach (GameObject hidden in new[] { Hud.LosePopup, Hud.PausePopup, Hud.GetCharacterScreen, Hud.SettingsPopup, Hud.SettingsMenu, Hud.CreditsScreen, Hud.LanguageScreen, Hud.EPPopup, Hud.HighScoreFlag, Hud.CharacterSelectCamera, Hud.TutFadeScreen, Hud.BackToIntroButton })
			hidden.SetActive(false);
		for (int i = 1; i <= 2; i++)
		{
			GameObject title = new GameObject("Title" + i);
			title.transform.parent = go.transform;
			// Prop's true makes the (0, 4, 0) relative, and From starts there at once. Each title
			// begins 4 units above its place and eases back over 1 second; its id is
			// "Title1_tween" or "Title2_tween".
			HOTween.From(title.transform, 1f, new TweenParms().Prop("localPosition", new Vector3(0f, 4f, 0f), true).Ease(EaseType.EaseOutCirc).Id("Title" + i + "_tween"));
		}
	}

	/// <summary>
	/// Creates one child per name in the given order, so indexes into the result match the names
	/// array.
	/// </summary>
	static GameObject[] Named(string[] names, Transform parent)
	{
		GameObject[] objects = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			objects[i] = new GameObject(names[i]);
			objects[i].transform.parent = parent;
		}
		return objects;
	}

	static void Clip(GameObject go, string name, float length)
	{
		// An existing Animation is reused, so several clips on one object share a single
		// component.
		Animation animation = go.animation ?? go.AddComponent<Animation>();
		animation.AddClip(new AnimationClip { name = name, length = length }, name);
	}

	// As the editor's serialized scene does: each unset public field gets a fresh object named after it.
	static void Fill(Component owner)
	{
		foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Fields already set, value types and strings are left alone, so only unset references
			// are filled.
			if (field.GetValue(owner) != null || field.FieldType.IsValueType || field.FieldType == typeof(string))
				continue;
			if (!field.FieldType.IsArray)
			{
				// The name passed is "Owner.Field", for example "Player.Explosion"; Make keeps
				// only the part after the first dot when naming the object.
				field.SetValue(owner, Make(field.FieldType, owner.name + "." + field.Name, owner.transform));
				continue;
			}
			// Every array gets 5 elements, except a field named RobotHead, which gets 9; elements
			// are named after the field plus the index, such as "TutObjects0".
			Array array = Array.CreateInstance(field.FieldType.GetElementType(), field.Name == "RobotHead" ? 9 : 5);
			for (int i = 0; i < array.Length; i++)
				array.SetValue(Make(field.FieldType.GetElementType(), field.Name + i, owner.transform), i);
			field.SetValue(owner, array);
		}
	}

	static object Make(Type type, string name, Transform parent)
	{
		if (type == typeof(AudioClip))
			return new AudioClip { name = name };
		if (type == typeof(Material))
			return new Material { name = name };
		if (type == typeof(Mesh))
			return new Mesh { name = name };
		// When the name has no dot, IndexOf gives -1 and the whole name is kept.
		GameObject go = new GameObject(name.Substring(name.IndexOf('.') + 1));
		go.transform.parent = parent;
		if (type == typeof(GameObject))
			return go;
		// A Transform field gets the new object's own transform; any other type is added as a
		// component, so the field type must be a Component.
		return type == typeof(Transform) ? go.transform : go.AddComponent(type);
	}
}
