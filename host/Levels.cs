// The game's three levels, built as its scenes would be: the objects that the scripts look up by
// name and tag, with the scripts and inspector values on them. Art is blank named placeholders.
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Each builder runs inside Engine.LoadLevel while its building flag suppresses Wake, so every
	/// field set here is in place before any Awake; afterwards LoadLevel wakes the root objects and
	/// their children.
	/// </summary>
	static class Levels
	{
		internal static void Register()
		{
			// The order fixes the indices: splash 0, menu 1, ride 2.
			Engine.AddLevel("splash", Splash);
			Engine.AddLevel("menu", Menu);
			Engine.AddLevel("ride", Ride);
		}

		/// <summary>
		/// Coordinates are local to the parent when one is given: Obj("fuel", jalan, 0, 1, 50) sits
		/// 50 along z from jalan. A null tag leaves the object's tag unset.
		/// </summary>
		static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = null)
		{
			var go = new GameObject(name);
			if (tag != null)
				go.tag = tag;
			if (parent != null)
				go.transform.parent = parent.transform;
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		/// <summary>
		/// Only the name is set, so textures and clips here are empty named assets that Game's show
		/// command prints by name.
		/// </summary>
		static T Tex<T>(string name) where T : Object, new()
		{
			return new T { name = name };
		}

		static GUITexture Button(string name, float x, float y, GameObject parent = null)
		{
			// The inset is 64 by 64 from (x, y); Game's touch command presses its centre at (x +
			// 32, y + 32), and the texture bears the button's name.
			var button = Obj(name, parent).AddComponent<GUITexture>();
			button.texture = Tex<Texture2D>(name);
			button.pixelInset = new Rect(x, y, 64, 64);
			return button;
		}

		static GUIText Text(string name)
		{
			return Obj(name).AddComponent<GUIText>();
		}

		static TextMesh Label(string name, GameObject parent = null)
		{
			return Obj(name, parent).AddComponent<TextMesh>();
		}

		static void Splash()
		{
			Obj("splash").AddComponent<goMenu>();
		}

		static void Menu()
		{
			Obj("Main Camera", tag: "MainCamera").AddComponent<Camera>();
			var sound = Obj("sound");
			var music = sound.AddComponent<AudioSource>();
			music.clip = Tex<AudioClip>("music");
			music.loop = true;
			music.Play();
			sound.AddComponent<dont>();
			var main = Obj("menu");
			main.AddComponent<menu>();
			// These four buttons are children of "menu"; brake, gas and controlType below are root
			// objects.
			Button("play", 368, 300, main);
			Button("contr", 368, 220, main);
			Button("exit", 368, 140, main);
			Button("google", 600, 20, main);
			var brake = Button("brake", 100, 200);
			var gas = Button("gas", 636, 200);
			var screen = Button("controlType", 300, 120);
			var type = screen.gameObject.AddComponent<typeOfControl>();
			// The chained assignment makes con1 and the screen's first texture the same asset.
			type.con1 = screen.texture = Tex<Texture2D>("control1");
			type.con2 = Tex<Texture2D>("control2");
			type.con3 = Tex<Texture2D>("control3");
			type.kiri = brake;
			type.kanan = gas;
			// back sits under controlType, and its fields point at that screen, the menu object
			// and the brake and gas buttons.
			var goBack = Button("back", 20, 400, screen.gameObject).gameObject.AddComponent<back>();
			goBack.conT = screen.gameObject;
			goBack.menu = main;
			goBack.kiri = brake.gameObject;
			goBack.kanan = gas.gameObject;
			Button("music", 20, 20).gameObject.AddComponent<bgMusic>();
			Button("high", 700, 400).gameObject.AddComponent<high>();
			var highScore = Text("highScore");
			highScore.gameObject.AddComponent<forGuitext>().saiz = 20;
			// Gives the menu level a Player-tagged object with a Rigidbody, which Game's speed
			// command needs.
			Obj("250extfi", tag: "Player").AddComponent<Rigidbody>();
		}

		static void Ride()
		{
			Obj("iklan");
			var road = Obj("road");
			var jalan = Obj("jalan");
			// fuel starts inactive: Engine skips inactive objects in Wake and in its Start and
			// Update passes, so its scripts stay idle until it is activated.
			var fuel = Obj("fuel", jalan, 0, 1, 50);
			fuel.AddComponent<AudioSource>().clip = Tex<AudioClip>("refill");
			fuel.AddComponent<refillGas>();
			fuel.active = false;
			var pieces = jalan.AddComponent<destroyJalan>();
			pieces.road = jalan.transform;
			pieces.spawnOffset = 100;
			pieces.fuel = fuel;
			var obstacles = jalan.AddComponent<obs>();
			// Each obstacle is a template removed from Scene by Engine.Prefab; only copies made
			// from it take part in frames.
			obstacles.halang = Obstacle("halang");
			obstacles.halang2 = Obstacle("halang2");
			obstacles.halang3 = Obstacle("halang3");
			obstacles.halang4 = Obstacle("halang4");
			obstacles.halang5 = Obstacle("halang5");
			obstacles.halang6 = Obstacle("halang6");
			obstacles.halang7 = Obstacle("halang7");
			obstacles.halang8 = Obstacle("halang8");
			obstacles.satu = -3;
			obstacles.MaxOffset = 3;

			// Every bike part below is a child, placed in the bike's local space.
			var bike = Obj("250extfi", tag: "Player");
			bike.AddComponent<Rigidbody>();
			bike.AddComponent<AudioSource>().clip = Tex<AudioClip>("engine");
			bike.AddComponent<Collider>();
			var body = Obj("250fi", bike);
			body.AddComponent<AudioSource>();
			Obj("handle", bike, 0, 1, 0.8f);
			var front = Obj("front", bike, 0, 0.35f, 0.9f).AddComponent<WheelCollider>();
			var rear = Obj("rear", bike, 0, 0.35f, -0.9f).AddComponent<WheelCollider>();
			Obj("frontWheel", bike).AddComponent<WheelAlignment_Script>().CorrespondingCollider = front;
			Obj("rearWheel", bike).AddComponent<WheelAlignment_Script>().CorrespondingCollider = rear;
			var meter = Label("meter", bike);
			var gear = Label("gear", bike);
			var centre = Obj("collider", bike, 0, -0.3f, 0.1f);
			var target1 = Obj("target1", bike, 0, 2, -5);
			var target2 = Obj("target2", bike, 0, 2.5f, -8);
			var fuelLabel = Label("fuelLabel");
			var jarakLabel = Label("jarakLabel");
			var scoreLabel = Label("scoreLabel");
			Button("gas", 680, 40);
			Button("brake", 40, 40);
			Button("brake1", 560, 40);
			var pauseButton = Button("pause", 720, 400);
			pauseButton.gameObject.AddComponent<pause>().henti = Tex<Texture2D>("henti");
			Button("screen", 368, 420);
			var pauseMenu = Obj("menu");
			var resume = Button("resume", 368, 300, pauseMenu).gameObject.AddComponent<coon>();
			resume.pause = pauseButton.gameObject;
			resume.skrinCon = Tex<Texture2D>("play");
			Button("restart", 368, 220, pauseMenu).gameObject.AddComponent<reset>();
			Button("home", 368, 140, pauseMenu).gameObject.AddComponent<backMenu>();
			var fail = Button("fail", 200, 100);
			fail.gameObject.AddComponent<GUIText>();
			var top = Text("top");
			Text("GUIext");
			Text("highScore");

			// motor is added after every object it refers to exists, so all its references are set
			// in one place.
			var m = bike.AddComponent<motor>();
			m.front = front;
			m.rear = rear;
			m.CenterOfMassObject = body;
			m.target1 = target1.transform;
			m.target2 = target2.transform;
			m.meter = meter;
			m.gearS = gear;
			// torque and limSpeed each hold six values, with 0 first.
			m.torque = new[] { 0, 300, 250, 200, 150, 100 };
			m.limSpeed = new[] { 0, 40, 80, 120, 160, 250 };
			var end = bike.AddComponent<EndGameHandler>();
			end.epicFail = Tex<Texture2D>("epicFail");
			end.fail = Tex<Texture2D>("fail");
			end.crash = Tex<AudioClip>("crash");
			end.hornSound = Tex<AudioClip>("horn");
			var gauge = bike.AddComponent<FuelGauge>();
			gauge.fuelLabel = fuelLabel;
			gauge.fail = fail;
			gauge.outOfFuelTexture = Tex<Texture2D>("outOfFuel");
			gauge.top = top.gameObject;
			// mass gets the "collider" child placed at (0, -0.3, 0.1) under the bike.
			bike.AddComponent<mass>().CenterObject = centre;
			bike.AddComponent<TireSkidSound>().SkidClip = Tex<AudioClip>("skid");
			bike.AddComponent<GuiTextWriter>();
			// motorCollision's motor field is the bike itself.
			bike.AddComponent<motorCollision>().motor = bike;
			var distance = road.AddComponent<jarak>();
			distance.viewJarak = jarakLabel;
			distance.scoreView = scoreLabel;

			// The tagged Main Camera sits at the rig's origin, so it starts at (0, 2.24, -6.4);
			// the "Camera" below is a second, root camera.
			var rig = Obj("camRig", null, 0, 2.24f, -6.4f);
			rig.AddComponent<camFollowExt>();
			var mainCamera = Obj("Main Camera", rig, tag: "MainCamera");
			mainCamera.AddComponent<Camera>();
			mainCamera.AddComponent<CameraShaker>();
			var camera = Obj("Camera", null, 0, 2, -10);
			camera.AddComponent<Camera>();
			var follow = camera.AddComponent<MotorCamera>();
			follow.motor = bike.transform;
			follow.heightOffset = 2;

			var waypoints = Obj("waypoints");
			Obj("w1", waypoints, 10, 0, 60);
			Obj("w2", waypoints, -10, 0, 120);
			Obj("w3", waypoints, 0, 0, 180);
			// The first car, built with no prefab, takes itself as SpawnPrefab and then becomes a
			// template; the second, live car points at it. Because Engine.Instantiate remaps
			// references to the copied object, a copy of the template gets a SpawnPrefab pointing
			// at that copy.
			var carPrefab = Car(waypoints, null);
			Engine.Prefab(carPrefab);
			var car = Car(waypoints, carPrefab);
			// stopAI gets the live car, not the template.
			Obj("stopZone", null, 0, 0, 300).AddComponent<stopAI>().aiObject = car;
			Obj("despawn", null, 0, 0, 400).AddComponent<CarDespawner>();
			var aiBike = Obj("aiBike", null, -4, 0, 40);
			aiBike.AddComponent<Rigidbody>();
			aiBike.AddComponent<AudioSource>();
			var rider = aiBike.AddComponent<motoRW>();
			var wheels = Wheels(aiBike);
			rider.frontLeftWheel = wheels[0];
			rider.frontRightWheel = wheels[1];
			rider.rearLeftWheel = wheels[2];
			rider.rearRightWheel = wheels[3];
			rider.speed = 100;
			Obj("shake", null, 0, 0, 250).AddComponent<shakeTrigger>();

			// The three segments are 50 apart along z (-50, 0, 50), matching width 50, with
			// current starting at 50.
			var segments = Obj("segments");
			Obj("seg1", segments, 0, 0, -50);
			Obj("seg2", segments, 0, 0, 0);
			Obj("seg3", segments, 0, 0, 50);
			var segment = Obj("segment");
			// segment, platform and jalanEnd are empty templates taken out of Scene.
			Engine.Prefab(segment);
			var roads = segments.AddComponent<jalanClone>();
			roads.parentObj = segments.transform;
			roads.prefab = segment;
			roads.delay = 2;
			roads.width = 50;
			roads.current = 50;
			roads.nama = "seg1";
			roads.nama1 = "seg2";
			roads.nama2 = "seg3";
			var platforms = Obj("platforms");
			// Two "ground" terrains 50 apart, the same spacing as the spawner's segmentWidth and
			// currentZ.
			Obj("Terrain", null, 0, 0, 0, "ground");
			Obj("Terrain1", null, 0, 0, 50, "ground");
			var platform = Obj("platform");
			Engine.Prefab(platform);
			var spawner = platforms.AddComponent<PlatformSpawner>();
			spawner.parentObj = platforms.transform;
			spawner.prefab = platform;
			spawner.delay = 2;
			spawner.segmentWidth = 50;
			spawner.currentZ = 50;
			// jalan2 is created inside this expression as a root object at z 15, apart from road2,
			// which holds the script.
			Obj("road2").AddComponent<jalanClone1>().road = Obj("jalan2", null, 0, 0, 15).transform;
			// "end" at z 1900 carries the "End" tag.
			Obj("end", null, 0, 0, 1900, "End");
			var roadEnd = Obj("jalanEnd");
			Engine.Prefab(roadEnd);
			Obj("roadEnd").AddComponent<roadd>().prfab = roadEnd.transform;
		}

		/// <summary>
		/// Obstacles share the "halang" tag with the car built by Car.
		/// </summary>
		static GameObject Obstacle(string name)
		{
			var obstacle = Obj(name, tag: "halang");
			obstacle.AddComponent<Collider>();
			obstacle.AddComponent<obstcMove>();
			// destroyObsct refers to its own object; in a copy made by Engine.Instantiate this
			// reference is remapped to the copy.
			obstacle.AddComponent<destroyObsct>().Obstacle = obstacle;
			// Prefab runs last, so the template already holds all its components and references.
			Engine.Prefab(obstacle);
			return obstacle;
		}

		/// <summary>
		/// Order is front-left, front-right, rear-left, rear-right, at x ±0.8 and z ±1.4; callers
		/// read indices 0 to 3 in that order.
		/// </summary>
		static WheelCollider[] Wheels(GameObject vehicle)
		{
			return new[]
			{
				Obj("frontLeft", vehicle, -0.8f, 0, 1.4f).AddComponent<WheelCollider>(),
				Obj("frontRight", vehicle, 0.8f, 0, 1.4f).AddComponent<WheelCollider>(),
				Obj("rearLeft", vehicle, -0.8f, 0, -1.4f).AddComponent<WheelCollider>(),
				Obj("rearRight", vehicle, 0.8f, 0, -1.4f).AddComponent<WheelCollider>()
			};
		}

		static GameObject Car(GameObject waypoints, GameObject prefab)
		{
			var car = Obj("car", null, 4, 0, 20, "halang");
			car.AddComponent<Rigidbody>();
			car.AddComponent<AudioSource>().clip = Tex<AudioClip>("carEngine");
			car.AddComponent<Collider>();
			var wheels = Wheels(car);
			var steer = car.AddComponent<jalan1>();
			steer.waypointContainer = waypoints;
			steer.frontLeftWheel = wheels[0];
			steer.frontRightWheel = wheels[1];
			steer.rearLeftWheel = wheels[2];
			steer.rearRightWheel = wheels[3];
			var engine = car.AddComponent<MotorbikeController>();
			engine.frontLeftWheel = wheels[0];
			engine.frontRightWheel = wheels[1];
			engine.rearLeftWheel = wheels[2];
			engine.rearRightWheel = wheels[3];
			engine.speed = 150;
			var spawn = car.AddComponent<reSpawn>();
			// Disabled, it still gets Awake from Engine.Wake but no Start or Update until enabled.
			spawn.enabled = false;
			// With prefab null, the car is its own SpawnPrefab.
			spawn.SpawnPrefab = prefab ?? car;
			return car;
		}
	}
}
