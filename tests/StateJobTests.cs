/*
 * Tests scripts that change renderers, materials, lightmaps, animation, audio, UI, navigation and
 * parenting, feeding them trigger, click and focus events through SendMessage and reading back the
 * plain state the stubs keep. The helpers build the recurring fixtures: an arrow with a player at
 * the origin, an obstacle with audio, an object with one clip of a given length, and a manager
 * with enemy and friend groups.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class StateJobTests : SceneTest
{
	static Arrow_EnmyHead Arrow(Vector3 position)
	{
		Make("player", tag: "Player");
		Arrow_EnmyHead arrow = Add<Arrow_EnmyHead>();
		arrow.gameObject.AddComponent<Renderer>();
		arrow.transform.position = position;
		arrow.ScaleFactor = 0.1f;
		arrow.MinScale = 1;
		return arrow;
	}

	static Animation_Collision_Obstacle Obstacle(float delay, bool reusable)
	{
		Animation_Collision_Obstacle obstacle = Add<Animation_Collision_Obstacle>();
		obstacle.gameObject.AddComponent<AudioSource>();
		obstacle.Audios = new[] { new AudioClip() };
		obstacle.Obstacles = new GameObject[0];
		obstacle.DestroyObstaclesDelay = delay;
		obstacle.Reusable = reusable;
		return obstacle;
	}

	static Animation Animated(GameObject g, float length)
	{
		Animation animation = g.AddComponent<Animation>();
		animation.AddClip(new AnimationClip { length = length }, "play");
		return animation;
	}

	[Fact]
	public void ArrowEnemyHeadScalesFadesAndFacesThePlayer()
	{
		Arrow_EnmyHead arrow = Arrow(new Vector3(0, 0, 50));
		arrow.GetComponent<Renderer>().material.SetColor("_TintColor", new Color { a = 1 });
		Run(1);
		Assert.Equal(5, arrow.transform.localScale.x, 4);
		Assert.Equal(100 / 150f, arrow.GetComponent<Renderer>().material.GetColor("_TintColor").a, 4);
		// Seen from z = 50 the player lies along (0, 0, −50), and LookRotation gives atan2(0, −50)
		// = 180 degrees of yaw; the scale is 50 × 0.1 = 5 and the alpha 100/150 of the full 1.
		Assert.Equal(180, arrow.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void ArrowEnemyHeadHidesBeyondMaxDistanceShowAndShowsWhenNearer()
	{
		Arrow_EnmyHead arrow = Arrow(new Vector3(0, 0, 200));
		Run(1);
		Assert.False(arrow.GetComponent<Renderer>().enabled);
		arrow.transform.position = new Vector3(0, 0, 100);
		Run(1);
		Assert.True(arrow.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void RandomHintLoadingShowsOneOfTheHints()
	{
		Random_Hint_Loading loading = Add<Random_Hint_Loading>();
		loading.TargetText = Make("text");
		loading.TargetText.AddComponent<Text>();
		loading.Hints = new[] { "jump", "duck" };
		Run(1);
		Assert.Contains(loading.TargetText.GetComponent<Text>().text, loading.Hints);
	}

	[Fact]
	public void TextureModifyUVSetsTheTileFromTheScaleOneFrameAfterStart()
	{
		Texture_ModifyUV modify = Add<Texture_ModifyUV>();
		Material material = modify.gameObject.AddComponent<Renderer>().material;
		modify.transform.localScale = new Vector3(-4, 1, 1);
		modify.UtileMultiply = 0.5f;
		Run(1);
		// The material's tile scale starts at (1, 1), so the first frame shows no change; a frame
		// later x is |−4| × 0.5 = 2.
		Assert.Equal(1, material.mainTextureScale.x);
		Run(1);
		Assert.Equal(new Vector2(2, 1), material.mainTextureScale);
	}

	[Fact]
	public void UVMovementScrollsTheOffsetBySpeedPerSecond()
	{
		UV_Movement movement = Add<UV_Movement>();
		movement.gameObject.AddComponent<Renderer>();
		movement.U_OffsetSpeed = 1;
		movement.V_OffsetSpeed = -2;
		Run(3);
		// Three frames are 1.5 s: 1 × 1.5 = 1.5 and −2 × 1.5 = −3.
		Assert.Equal(new Vector2(1.5f, -3), movement.GetComponent<Renderer>().material.mainTextureOffset);
	}

	[Fact]
	public void UVRawImageMoveScrollsFromMinAndWrapsBackAtMax()
	{
		UV_RawImage_Move move = Add<UV_RawImage_Move>();
		RawImage image = move.gameObject.AddComponent<RawImage>();
		Run(1);
		Assert.Equal(-0.5f, image.uvRect.x);
		Run(3);
		Assert.Equal(1, image.uvRect.x);
		Run(1);
		// The readings −0.5, then 1 after four frames and −1 after five, fit a step of 0.5 a frame
		// from −1 that wraps back to −1 once past 1.
		Assert.Equal(-1, image.uvRect.x);
	}

	[Fact]
	public void RenderQueKeepsTheMaterialAtItsBaseQueue()
	{
		RenderQue que = Add<RenderQue>();
		Material material = que.gameObject.AddComponent<Renderer>().material;
		Run(1);
		Assert.Equal(100, material.renderQueue);
		// The stub's default queue is 2000; raising it to 3000 is undone by the next frame.
		material.renderQueue = 3000;
		Run(1);
		Assert.Equal(100, material.renderQueue);
	}

	[Fact]
	public void LightmapChangePutsItsMapInAsLightmapZero()
	{
		// LightmapSettings is static and Host.Reset leaves it alone, so the test gives it one
		// empty slot of its own.
		LightmapSettings.lightmaps = new LightmapData[1];
		Lightmap_Change change = Add<Lightmap_Change>();
		Renderer renderer = change.gameObject.AddComponent<Renderer>();
		change.map = new Texture2D();
		Run(1);
		Assert.Same(change.map, LightmapSettings.lightmaps[0].lightmapColor);
		Assert.Equal(0, renderer.lightmapIndex);
	}

	[Fact]
	public void OptimizeLODRenderStripsRenderersAndUnparentsTheChildren()
	{
		Optimize_LOD_Render optimize = Add<Optimize_LOD_Render>();
		optimize.DestroyRederer = true;
		optimize.gameObject.AddComponent<Renderer>();
		GameObject child = Make("lod", parent: optimize.transform);
		child.AddComponent<Renderer>();
		child.AddComponent<MeshFilter>();
		Run(1);
		// Destroying a component removes it at the frame's end, so after one frame the object's
		// own Renderer is gone while the child still hangs under it.
		Assert.Null(optimize.GetComponent<Renderer>());
		Assert.Same(optimize.transform, child.transform.parent);
		Run(1);
		Assert.Null(child.transform.parent);
		Assert.Null(child.GetComponent<Renderer>());
		Assert.Null(child.GetComponent<MeshFilter>());
	}

	[Fact]
	public void SleepKeepsTheScreenAwakeWhileFocused()
	{
		Sleep sleep = Add<Sleep>();
		Run(1);
		Assert.Equal(-1, Screen.sleepTimeout);
		sleep.gameObject.SendMessage("OnApplicationFocus", false);
		// SendMessage calls OnApplicationFocus at once, so no frame is run; −1 is NeverSleep and
		// −2 SystemSetting.
		Assert.Equal(-2, Screen.sleepTimeout);
		sleep.gameObject.SendMessage("OnApplicationFocus", true);
		Assert.Equal(-1, Screen.sleepTimeout);
	}

	[Fact]
	public void AnimationCollisionTurnsAwayPlaysAndDestroysItselfAfterTheDelay()
	{
		GameObject player = Make("player", new Vector3(10, 0, 0), tag: "Player");
		Animation_Collision_Obstacle obstacle = Obstacle(1, false);
		GameObject rock = Make("rock", parent: obstacle.transform);
		Animation animation = Animated(rock, 5);
		rock.SetActive(false);
		obstacle.Obstacles = new[] { rock };
		obstacle.SyncAngle = true;
		Run(1);
		obstacle.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
		// The host is running, so switching the rock on plays its Animation at once through
		// Refresh.
		Assert.True(rock.activeSelf && animation.isPlaying);
		// The player lies along +x, so facing it would be 90 degrees; 270 is facing away, as
		// LookRotation of (−10, 0, 0) gives −90, wrapped into [0, 360).
		Assert.Equal(new Vector3(0, 270, 0), obstacle.transform.eulerAngles);
		Assert.Equal(obstacle.Audios, obstacle.GetComponent<AudioSource>().clipsPlayed);
		Run(1);
		Assert.True(obstacle.gameObject);
		Run(1);
		// Triggered at 0.5 s with a delay of 1, the obstacle stands at 1.0 s and is gone at 1.5 s,
		// and Host.Remove takes its child rock with it.
		Assert.False(obstacle.gameObject);
		Assert.False(rock);
	}

	[Fact]
	public void AnimationCollisionIgnoresLaterTriggersUnlessReusableAndStaysWithANegativeDelay()
	{
		Collider motor = Make("stone").AddComponent<Collider>();
		Animation_Collision_Obstacle once = Obstacle(-1, false);
		Animation_Collision_Obstacle again = Obstacle(-1, true);
		Run(1);
		// Each obstacle gets two triggers in turn; the one made with Reusable false is expected to
		// play its clip once, the other twice, and a delay of −1 keeps both.
		foreach (Animation_Collision_Obstacle obstacle in new[] { once, again, once, again }) obstacle.gameObject.SendMessage("OnTriggerEnter", motor);
		Run(4);
		Assert.Single(once.GetComponent<AudioSource>().clipsPlayed);
		Assert.Equal(2, again.GetComponent<AudioSource>().clipsPlayed.Count);
		Assert.True(once.gameObject);
	}

	[Fact]
	public void BonusEmitterPlacesBonusesAtItsChildrenAndDestroyRemovesWhatHangsUnderThem()
	{
		BonusEmitter emitter = Add<BonusEmitter>();
		Transform locator = Make("locator", new Vector3(1, 0, 0), emitter.transform).transform;
		Make("old", parent: locator);
		emitter.Bonuses = new[] { Make("coin", new Vector3(9, 9, 9)) };
		Run(1);
		// The old child is index 0, so the clone is expected at index 1, at the locator's world
		// position (1, 0, 0).
		Transform coin = locator.GetChild(1);
		Assert.Equal("coin(Clone)", coin.gameObject.name);
		Assert.Equal(locator.position, coin.position);
		// A method of BonusEmitter taking no argument, not the static Object.Destroy; one frame
		// later nothing hangs under the locator, old child included.
		emitter.Destroy();
		Run(1);
		Assert.Equal(0, locator.childCount);
	}

	[Fact]
	public void EnemyObstacleGeneratorDropsAnObstacleAndPutsItBackWhenItsAnimationEnds()
	{
		Make("player", tag: "Player");
		GameObject pool = Make("pool", new Vector3(0, 0, 5));
		// Make sets the parent before the position, so the rock sits at world (0, 1, 0) under a
		// pool at (0, 0, 5).
		GameObject rock = Make("rock", new Vector3(0, 1, 0), pool.transform);
		Animated(rock, 1);
		rock.SetActive(false);
		Enemy_ObstacleGenerator generator = Add<Enemy_ObstacleGenerator>();
		generator.ObstacleObject = new[] { rock };
		generator.RandomDropAngle = 30;
		Run(1);
		Assert.True(rock.activeSelf);
		Assert.Null(rock.transform.parent);
		Assert.Equal(new Vector3(0, 1, 0), rock.transform.position);
		float yaw = rock.transform.eulerAngles.y;
		// Euler angles are kept in [0, 360), so a yaw within ±30 reads as up to 30 or from 330.
		Assert.True(yaw <= 30 || yaw >= 330);
		Run(2);
		// The clip of length 1 gains 0.5 a frame and stops playing at 1, within the two frames run
		// here, when the rock is expected back at the pool's position.
		Assert.False(rock.activeSelf);
		Assert.Same(pool.transform, rock.transform.parent);
		Assert.Equal(pool.transform.position, rock.transform.position);
	}

	[Fact]
	public void ExplosionSiblSpawnsItsFXUnderItsParentWhenClickedAndGoes()
	{
		GameObject board = Make("board");
		MiniGame_ExplosionSibl_FX sibl = Add<MiniGame_ExplosionSibl_FX>();
		sibl.transform.parent = board.transform;
		sibl.transform.position = new Vector3(1, 2, 3);
		sibl.FX = new[] { Make("boom") };
		Run(1);
		sibl.gameObject.SendMessage("OnMouseDown");
		Run(1);
		Assert.False(sibl.gameObject);
		// The search walks the board's tree over active objects only, and the clone must be the
		// single one named boom(Clone).
		Transform fx = board.transform.GetComponentsInChildren(typeof(Transform)).Single(t => t.gameObject.name == "boom(Clone)").transform;
		Assert.Same(board.transform, fx.parent);
		Assert.Equal(new Vector3(1, 2, 3), fx.position);
	}

	/// <summary>
	/// The board's clip of length 100 keeps it playing through the tests; both friends and all
	/// enemies start switched off, and multiply is 2.
	/// </summary>
	static MiniGame_Sibl_TestManager Manager(GameObject[] enemies)
	{
		MiniGame_Sibl_TestManager manager = Add<MiniGame_Sibl_TestManager>();
		Animated(Make("board", parent: manager.transform), 100);
		manager.EnemyGroup = Make("enemies").transform;
		manager.FriendGroup = Make("friends").transform;
		Make("friend1", parent: manager.FriendGroup).SetActive(false);
		Make("friend2", parent: manager.FriendGroup).SetActive(false);
		foreach (GameObject g in enemies) g.transform.parent = manager.EnemyGroup;
		foreach (GameObject g in enemies) g.SetActive(false);
		manager.multiply = 2;
		return manager;
	}

	static GameObject[] Friends(MiniGame_Sibl_TestManager manager) => manager.FriendGroup.Cast<Transform>().Select(t => t.gameObject).ToArray();

	/// <summary>
	/// GetComponentInChildren skips inactive objects and finds the board's Animation; its single
	/// state carries the speed.
	/// </summary>
	static float Speed(MiniGame_Sibl_TestManager manager) => manager.GetComponentInChildren<Animation>().Cast<AnimationState>().Single().speed;

	[Fact]
	public void SiblTestManagerShowsEnemyAndFriendPointsSpeedsUpItsAnimationAndDestroysThePointShownBefore()
	{
		GameObject[] enemies = { Make("enemy1"), Make("enemy2") };
		MiniGame_Sibl_TestManager manager = Manager(enemies);
		Run(7);
		GameObject shown = enemies.Single(g => g.activeSelf);
		Assert.Equal(1, Speed(manager));
		Run(8);
		Assert.Equal(2, Speed(manager));
		Assert.Single(Friends(manager), g => g.activeSelf);
		// Up to 100 more frames are run until the point shown first is destroyed; shown turns
		// false through the implicit bool operator.
		for (int i = 0; i < 100 && shown; i++) Run(1);
		Assert.True(enemies.Single(g => g).activeSelf);
	}

	[Fact]
	public void SiblTestManagerKeepsAPointPickedAgainAndPassesOverOneClickedAway()
	{
		GameObject enemy = Make("enemy");
		enemy.AddComponent<MiniGame_ExplosionSibl_FX>().FX = new[] { Make("boom") };
		MiniGame_Sibl_TestManager manager = Manager(new[] { enemy });
		Run(15);
		Assert.True(enemy && enemy.activeSelf);
		enemy.SendMessage("OnMouseDown");
		GameObject friend = Friends(manager).Single(g => g.activeSelf);
		// The active friend is kept and the inactive one destroyed, so the manager has only one
		// friend left.
		Object.Destroy(Friends(manager).Single(g => !g.activeSelf));
		Run(100);
		Assert.False(enemy);
		Assert.Equal(2, Speed(manager));
		Assert.True(friend && friend.activeSelf);
	}

	[Fact]
	public void NavAgentFollowEnemySendsTheAgentToTheEnemyAfterASecond()
	{
		Make("enemy", new Vector3(3, 0, 4), tag: "Enemy");
		NavMeshAgent agent = Add<NavAgent_FollowEnemy>().gameObject.AddComponent<NavMeshAgent>();
		System.IO.TextWriter standardError = System.Console.Error;
		System.IO.StringWriter errors = new System.IO.StringWriter();
		// Host.Report writes script and coroutine exceptions to Console.Error, so capturing it
		// shows whether any were thrown in the first three frames.
		System.Console.SetError(errors);
		Run(3);
		System.Console.SetError(standardError);
		Assert.Equal("", errors.ToString());
		// Through 1.5 s the destination is still the zero vector; at 2.0 s it is the enemy's
		// position.
		Assert.Equal(default, agent.destination);
		Run(1);
		Assert.Equal(new Vector3(3, 0, 4), agent.destination);
	}
}
