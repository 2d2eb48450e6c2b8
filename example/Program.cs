// Plays the host's part: builds one scene from every component of src/, as a Unity scene file
// would hold it, runs it frame by frame, delivers the events, and prints what each component did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Creates a named object, sets its parent before its position, and places it on the z axis at
	/// z with x and y at zero.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float z = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.position = new Vector3(0, 0, z);
		return g;
	}

	/// <summary>
	/// Gives each script its own parentless object at depth z and returns the component, so the
	/// caller can set its fields before the first frame.
	/// </summary>
	static T Add<T>(string name, float z = 0) where T : Component, new() => Make(name, null, z).AddComponent<T>();

	static Animation Animated(GameObject g, float length)
	{
		// The clip named "play" is the object's only clip; Host.Refresh plays every Animation when
		// its object becomes active, and each Frame advances it by deltaTime.
		Animation animation = g.AddComponent<Animation>();
		animation.AddClip(new AnimationClip { length = length }, "play");
		return animation;
	}

	/// <summary>
	/// The destroyed test comes first because a destroyed object converts to false; otherwise
	/// activeSelf reports the object's own flag, not whether a parent switches it off.
	/// </summary>
	static string State(GameObject g) => g.name + (!g ? " destroyed" : g.activeSelf ? " on" : " off");

	static void Say(string line) => Console.WriteLine(line);

	/// <summary>
	/// Enumerating a Transform yields its direct children, so only one level of names is listed.
	/// </summary>
	static string Under(Transform t) => string.Join(" ", t.Cast<Transform>().Select(child => child.gameObject.name));

	public static void Main()
	{
		// The player starts at z -20, and the frame loop moves it forward from there.
		GameObject player = Make("Player", null, -20);
		player.tag = "Player";
		GameObject enemy = Make("Enemy", null, 30);
		enemy.tag = "Enemy";
		GameObject ajir = Make("Ajir");
		ajir.tag = "Ajir";
		GameObject glow = Make("glow", ajir.transform);
		// glow is switched off from the start, so Host.Refresh sends it no OnEnable until
		// something activates it.
		glow.SetActive(false);
		Add<Ajir_3DFX_Activate>("activator");
		Ajir_Rotate ring = Add<Ajir_Rotate>("ring");
		Arrow_EnmyHead arrow = Add<Arrow_EnmyHead>("arrow", 60);
		Material arrowMaterial = arrow.gameObject.AddComponent<Renderer>().material;
		// The tint alpha starts at 1 so the printed alpha shows any later change.
		arrowMaterial.SetColor("_TintColor", new Color { a = 1 });
		arrow.ScaleFactor = 0.1f;
		arrow.MinScale = 1;
		Random_Hint_Loading loading = Add<Random_Hint_Loading>("loading");
		loading.TargetText = Make("hint");
		loading.TargetText.AddComponent<Text>();
		loading.Hints = new[] { "Swipe up to jump", "Swipe down to slide" };
		Rotate_Random lantern = Add<Rotate_Random>("lantern");
		lantern.ScaleRandom = 0.2f;
		Texture_ModifyUV road = Add<Texture_ModifyUV>("road");
		Material roadMaterial = road.gameObject.AddComponent<Renderer>().material;
		// A negative x scale of -6 gives the UV script a mirrored, stretched width to read.
		road.transform.localScale = new Vector3(-6, 1, 1);
		DestroyThis_ByTime spark = Add<DestroyThis_ByTime>("spark");
		spark.TimeDestroy = 2;
		GroundCollision_MoveByPlayer ground = Add<GroundCollision_MoveByPlayer>("ground");
		Sky_KeepPosOnPlayer sky = Add<Sky_KeepPosOnPlayer>("sky");
		sky.PlayerPos = player.transform;

		Animation_Collision_Obstacle trap = Add<Animation_Collision_Obstacle>("trap", 10);
		AudioSource audio = trap.gameObject.AddComponent<AudioSource>();
		trap.Audios = new[] { new AudioClip { name = "crack" }, new AudioClip { name = "crash" } };
		GameObject tree = Make("tree", trap.transform, 10);
		Animated(tree, 3);
		// tree stays inactive until the trap enables it; its three-second clip then plays through
		// Host.Refresh.
		tree.SetActive(false);
		trap.Obstacles = new[] { tree };
		trap.SyncAngle = true;
		trap.DestroyObstaclesDelay = 2;
		// One lightmap slot, so index 0 is the slot the summary line reads back.
		LightmapSettings.lightmaps = new LightmapData[1];
		Lightmap_Change rays = Add<Lightmap_Change>("rays");
		rays.gameObject.AddComponent<Renderer>();
		rays.map = new Texture2D { name = "night" };
		BonusEmitter emitter = Add<BonusEmitter>("emitter", 40);
		// The two locators sit at z 40 and 41 under the emitter; frame 49 reports which of them
		// holds coin clones, and the summary counts their children after Destroy().
		Transform[] locators = { Make("left", emitter.transform, 40).transform, Make("right", emitter.transform, 41).transform };
		emitter.Bonuses = new[] { Make("coin", null, -50) };
		Disable_GameObjects disabler = Add<Disable_GameObjects>("disabler");
		disabler.Objects = new[] { Make("warning") };
		disabler.DelayTime = 1.5f;
		Enemy_ObstacleGenerator generator = Add<Enemy_ObstacleGenerator>("generator", 30);
		// The barrel template lives under a pool object so the summary can tell whether it is
		// still parented there.
		GameObject barrel = Make("barrel", Make("pool", null, 30).transform, 30);
		Animated(barrel, 1.5f);
		barrel.SetActive(false);
		generator.ObstacleObject = new[] { barrel };
		generator.Timer = new Vector2(1, 2);
		generator.RandomDropAngle = 45;
		Optimize_LOD_Render lod = Add<Optimize_LOD_Render>("lod");
		GameObject rock = Make("rock", lod.transform);
		rock.AddComponent<Renderer>();
		rock.AddComponent<MeshFilter>();

		GameObject board = Make("board");
		MiniGame_ExplosionSibl_FX sibl = Add<MiniGame_ExplosionSibl_FX>("sibl", 2);
		sibl.transform.parent = board.transform;
		sibl.FX = new[] { Make("boom", null, -50) };
		MiniGame_Sibl_TestManager manager = Add<MiniGame_Sibl_TestManager>("manager");
		// Single() throws unless the Animation enumerates exactly one state, which holds because
		// Animated adds one clip.
		AnimationState dance = Animated(Make("dance", manager.transform), 60).Cast<AnimationState>().Single();
		manager.EnemyGroup = Make("enemies").transform;
		manager.FriendGroup = Make("friends").transform;
		GameObject[] points = { Make("enemyA", manager.EnemyGroup), Make("enemyB", manager.EnemyGroup), Make("friendA", manager.FriendGroup) };
		// Every spawn point starts inactive, so the summary shows which ones the manager switched
		// on.
		foreach (GameObject point in points) point.SetActive(false);
		manager.multiply = 1.5f;
		Material water = Add<RenderQue>("water").gameObject.AddComponent<Renderer>().material;
		NavMeshAgent agent = Add<NavAgent_FollowEnemy>("companion").gameObject.AddComponent<NavMeshAgent>();
		Attach_ToEnemy marker = Add<Attach_ToEnemy>("marker");
		UV_Movement river = Add<UV_Movement>("river");
		Material riverMaterial = river.gameObject.AddComponent<Renderer>().material;
		river.V_OffsetSpeed = 0.25f;
		RawImage clouds = Add<UV_RawImage_Move>("clouds").gameObject.AddComponent<RawImage>();
		Sleep sleep = Add<Sleep>("sleep");
		UnParentChildren crowd = Add<UnParentChildren>("crowd");
		// Reparenting under street lets the summary list what ends up directly under street.
		crowd.transform.parent = Make("street").transform;
		Make("walker", crowd.transform);
		Add<AnimationTriger_AudioPlay>("background");
		Add<Tutorial_Activator>("tutorial");

		// Both strings are captured mid-run because later frames change the values they record:
		// the emitter is destroyed at frame 50 and focus returns at frame 41.
		string bonus = "", focus = "";
		// Eighty frames of 0.1 seconds advance Time.time to about 8 seconds.
		for (int frame = 1; frame <= 80; frame++)
		{
			// z runs from -19.5 at frame 1 to 20 at frame 80, while x swings between -3 and 3; at
			// frame 20 the player stands near (2.73, 0, -10).
			player.transform.position = new Vector3(Mathf.Sin(frame * 0.1f) * 3, 0, -20 + frame * 0.5f);
			// Each Frame runs OnEnable, Start, Update, coroutines, animation and LateUpdate in
			// that order, so events sent below land between frames.
			Host.Frame(0.1f);
			// The new Collider is passed as the message argument; Host.Call forwards a value only
			// when the method takes a parameter.
			if (frame == 20) trap.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
			if (frame == 30) sibl.gameObject.SendMessage("OnMouseDown");
			if (frame == 40) sleep.gameObject.SendMessage("OnApplicationFocus", false);
			// The sleep timeout is read right after focus is lost, before frame 41 restores focus.
			if (frame == 40) focus = Screen.sleepTimeout + " on focus lost, ";
			if (frame == 41) sleep.gameObject.SendMessage("OnApplicationFocus", true);
			if (frame == 49) bonus = "placed under " + string.Join(" ", emitter.GetComponentsInChildren(typeof(Transform)).Where(t => t.gameObject.name == "coin(Clone)").Select(t => t.transform.parent.gameObject.name));
			// This calls the emitter's own Destroy method at frame 50, one frame after the coin
			// placement was recorded.
			if (frame == 50) emitter.Destroy();
		}

		Say($"Ajir_3DFX_Activate: {State(glow)}");
		Say($"Ajir_Rotate: z {ring.transform.localEulerAngles.z}");
		// Yaw is printed to one decimal and alpha to two, so rounding noise does not clutter the
		// line.
		Say($"Arrow_EnmyHead: scale {arrow.transform.localScale}, yaw {arrow.transform.eulerAngles.y:F1}, alpha {arrowMaterial.GetColor("_TintColor").a:F2}");
		Say($"Random_Hint_Loading: \"{loading.TargetText.GetComponent<Text>().text}\"");
		Say($"Rotate_Random: angles {lantern.transform.localEulerAngles}, scale {lantern.transform.localScale}");
		Say($"Texture_ModifyUV: tile {roadMaterial.mainTextureScale}");
		Say($"DestroyThis_ByTime: {State(spark.gameObject)}");
		Say($"GroundCollision_MoveByPlayer: {ground.transform.position}, player {player.transform.position}");
		Say($"Sky_KeepPosOnPlayer: {sky.transform.position}");
		Say($"Animation_Collision_Obstacle: yaw {trap.transform.eulerAngles.y:F1}, {State(tree)}, played {audio.clipsPlayed[0].name}, {State(trap.gameObject)}");
		Say($"Lightmap_Change: lightmap 0 {LightmapSettings.lightmaps[0].lightmapColor.name}, index {rays.GetComponent<Renderer>().lightmapIndex}");
		Say($"BonusEmitter: {bonus}; after Destroy() {locators.Sum(t => t.childCount)} under its locators");
		Say($"Disable_GameObjects: {State(disabler.Objects[0])}");
		Say($"Enemy_ObstacleGenerator: {State(barrel)}, parent {(barrel.transform.parent ? "pool" : "none")}, yaw {barrel.transform.eulerAngles.y:F1}");
		// The casts use the object-to-bool conversion, printing whether the rock still has a
		// parent and a Renderer.
		Say($"Optimize_LOD_Render: rock parent {(bool)rock.transform.parent}, renderer {(bool)rock.GetComponent<Renderer>()}");
		Say($"MiniGame_ExplosionSibl_FX: {State(sibl.gameObject)}, board holds {Under(board.transform)}");
		Say($"MiniGame_Sibl_TestManager: {string.Join(", ", points.Select(State))}, speed {dance.speed}");
		Say($"RenderQue: queue {water.renderQueue}");
		Say($"NavAgent_FollowEnemy: destination {agent.destination}");
		Say($"Attach_ToEnemy: parent {marker.transform.parent.gameObject.name}");
		Say($"UV_Movement: offset {riverMaterial.mainTextureOffset}");
		Say($"UV_RawImage_Move: uvRect.x {clouds.uvRect.x:F2}");
		Say($"Sleep: {focus}{Screen.sleepTimeout} now");
		Say($"UnParentChildren: street holds {Under(crowd.transform.parent)}");
	}
}
