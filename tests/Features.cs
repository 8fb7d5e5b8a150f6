/*
 * Drives the game through the text commands that Play.Do passes to Game, then reads back scene
 * objects, components and PlayerPrefs. Each test moves the clock with wait or frames and injects
 * clicks, touches, axes, collisions and trigger entries between checks. Tests begin on the splash
 * level. Menu waits past the splash, and Ride also clicks play and lets two frames run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Features : Play
{
	[Fact]
	public void StartSetsTheSchemeAndOpensTheMenuAfterThreeSeconds()
	{
		// One frame must already store scheme 1. The two waits, 2.9 and then 0.2 seconds, land
		// just before and just after the three-second mark.
		Do("frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("control"));
		Do("wait 2.9");
		Assert.Equal("splash", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuWiresItsButtonsAndPlayLoadsTheRide()
	{
		Menu();
		Assert.NotNull(Get<ride>("play"));
		Assert.NotNull(Get<exit>("exit"));
		Assert.NotNull(Get<control>("contr"));
		Assert.True(Find("google").active);
		Assert.True(GameObject.FindGameObjectWithTag("Player").rigidbody.isKinematic);
		// A single frame after the click is enough for the level change.
		Do("click play", "frames 1");
		Assert.Equal("ride", Application.loadedLevelName);
	}

	[Fact]
	public void ControlScreenStepsTheSchemeAndCloses()
	{
		Menu();
		Assert.Null(Find("controlType"));
		// The control screen replaces the menu. One press and release of gas steps the scheme from
		// 1 to 2 and swaps the texture to match.
		Do("click contr", "frames 1");
		Assert.Null(Find("menu"));
		Assert.NotNull(Find("brake"));
		Do("touch gas began", "frames 1", "release", "frames 1");
		Assert.Equal("control2", Get<GUITexture>("controlType").texture.name);
		Assert.Equal(2, PlayerPrefs.GetInt("control"));
		// Back must remove every control-screen object and bring the menu back.
		Do("click back", "frames 1");
		Assert.Null(Find("controlType"));
		Assert.Null(Find("gas"));
		Assert.NotNull(Find("menu"));
	}

	[Theory]
	[InlineData("click exit")]
	[InlineData("touch exit began")]
	[InlineData("touch high began")]
	public void ExitAndHighQuit(string input)
	{
		// Each of these inputs must end the game, with the output finishing on quit.
		Menu();
		Do(input, "frames 1");
		Assert.True(game.Ended);
		Assert.EndsWith("quit", Output.Trim());
	}

	[Fact]
	public void MusicButtonTogglesTheSoundThatSurvivesLoads()
	{
		Menu();
		var sound = Find("sound");
		// Each click flips the AudioSource on the sound object.
		Do("click music");
		Assert.False(sound.audio.enabled);
		Do("click music");
		Assert.True(sound.audio.enabled);
		// After the ride loads, the same sound object must still exist and sit at the main
		// camera's position.
		Do("click play", "frames 3");
		Assert.Same(sound, Find("sound"));
		Assert.Equal(Find("Main Camera").transform.position, sound.transform.position);
	}

	[Fact]
	public void KeyboardSchemeDrivesSteersAndShowsSpeed()
	{
		Ride();
		// Scheme 0 reads the keyboard axes: full Vertical gives 300 torque, full Horizontal gives
		// 10 degrees of steering, and speed 10 reads 30km in first gear.
		Do("pref control 0", "axis Vertical 1", "axis Horizontal 1", "speed 10", "frames 2");
		var bike = Get<motor>("250extfi");
		Assert.Equal(300, bike.rear.motorTorque);
		Assert.Equal(10, bike.front.steerAngle);
		Assert.Equal("30km", Get<TextMesh>("meter").text);
		Assert.Equal("[1]", Get<TextMesh>("gear").text);
		// A lean of 350 is ten degrees to the negative side, read on the 0 to 360 scale.
		Assert.Equal(1.55f, bike.audio.pitch, 3);
		Assert.Equal(10, Find("handle").transform.localEulerAngles.y, 3);
		Assert.Equal(350, bike.transform.localEulerAngles.z, 3);
		Assert.True(Find("Camera").transform.position.z > -10);
		// Letting go of Vertical applies 5000 brake torque, and throttle again clears it.
		Do("axis Vertical 0", "frames 1");
		Assert.Equal(5000, bike.rear.brakeTorque);
		Do("axis Vertical 1", "frames 1");
		Assert.Equal(0, bike.rear.brakeTorque);
	}

	[Fact]
	public void DistanceAndScoreFollowTheRideAndTheRecordIsKept()
	{
		Ride();
		// One extra frame lets the label, score and record catch up. At speed 20 the score is 0.2
		// per metre, so 150 m would give 30.
		Do("speed 20", "wait 2");
		var road = Get<jarak>("road");
		int metres = road.DistanceMeters;
		Do("frames 1");
		Assert.Equal(metres + " m", Get<TextMesh>("jarakLabel").text);
		Assert.Equal((int)(metres * 0.2f), road.score);
		Assert.Equal(road.score, PlayerPrefs.GetInt("highScore"));
		// Restarting through the pause menu must show the stored record on the high-score label.
		Do("click pause", "click restart", "frames 2");
		Assert.Equal("HIGH SCORE : " + road.score, Get<GUIText>("highScore").text);
	}

	[Fact]
	public void FuelDrainsAndAnEmptyTankEndsTheRide()
	{
		Ride();
		// No speed command is given, so the expected score and top speed both stay 0.
		Do("wait 1");
		var gauge = Get<FuelGauge>("250extfi");
		var label = Get<TextMesh>("fuelLabel");
		Assert.InRange(gauge.minyakInt, 90, 99);
		Assert.Equal(gauge.minyakInt + "%", label.text);
		Assert.Equal(Color.green, label.color);
		// By 34 seconds in total the tank must be empty. Five seconds after the fail screen the
		// menu loads again.
		Do("wait 33");
		var fail = Get<GUITexture>("fail");
		Assert.Equal("outOfFuel", fail.texture.name);
		Assert.Equal("SCORE : 0", fail.guiText.text);
		Assert.Equal("ToP SPEED : 0 km", Get<GUIText>("top").text);
		Do("wait 5");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void CrashStopsTheRideAndReturnsToTheMenu()
	{
		Ride();
		// Speed 10 must report a top speed of 30 km, the same figure the meter shows for speed 10
		// in the keyboard test.
		Do("speed 10", "wait 1", "collide 250extfi Terrain", "collide 250extfi car");
		Assert.Equal(22, Get<Camera>("Main Camera").fieldOfView);
		Assert.False(Get<motor>("250extfi").enabled);
		var fail = Get<GUITexture>("fail");
		Assert.Equal("epicFail", fail.texture.name);
		Assert.Equal("SCORE : " + PlayerPrefs.GetInt("score"), fail.guiText.text);
		Assert.Equal("ToP SPEED : 30 km", Get<GUIText>("top").text);
		// The crash also loops the car horn and plays a skid on the bike's collider.
		var horn = Find("car").audio;
		Assert.Equal("horn", horn.clip.name);
		Assert.True(horn.isPlaying && horn.loop);
		Assert.Equal("j", Get<GUIText>("GUIext").text);
		Assert.Equal("skid", Find("collider").audio.clip.name);
		Do("wait 5");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void RoadPiecesFollowOneAnotherWithObstaclesAhead()
	{
		Ride();
		// Play fixes the random seed, so the picker gives 2 and halang2 starts about 50 ahead.
		Assert.Equal(2, Get<obs>("jalan").pilih);
		var obstacle = Find("halang2");
		float start = obstacle.transform.position.z;
		Assert.InRange(start, 50, 51);
		// Entering and then leaving a piece places the next one 100 ahead and pushes the obstacle
		// further on.
		Do("enter jalan 250extfi", "exit jalan 250extfi", "frames 1");
		Assert.Equal(new[] { 0f, 100f }, All("jalan").Select(p => p.transform.position.z));
		Assert.True(obstacle.transform.position.z > start);
		// Once hit, the obstacle must stop within 1.1 seconds, and the piece at 0 is gone.
		Do("collide halang2 250extfi", "wait 1.1");
		float z = obstacle.transform.position.z;
		Do("frames 5");
		Assert.Equal(z, obstacle.transform.position.z);
		Assert.Equal(new[] { 100f }, All("jalan").Select(p => p.transform.position.z));
		// Leaving the obstacle removes it from the scene within 1.1 seconds.
		Do("exit halang2 250extfi", "wait 1.1");
		Assert.DoesNotContain(obstacle, Engine.Scene);
	}

	[Fact]
	public void SpawnersAddAndDropPieces()
	{
		Ride();
		// No road end exists at first. After 5.1 seconds, segments, platforms and jalan2 pieces
		// appear at the listed positions.
		Assert.Empty(All("jalanEnd"));
		Do("wait 5.1");
		Assert.Equal(new[] { 100f, 150f }, All("segment").Select(p => p.transform.position.z));
		Assert.Equal(2, All("platform").Length);
		Assert.Equal(new[] { 15f, 35f }, All("jalan2").Select(p => p.transform.position.z));
		// Five more seconds drop seg1 and the Terrain and leave five segments.
		Do("wait 5");
		Assert.Null(Find("seg1"));
		Assert.Null(Find("Terrain"));
		Assert.Equal(5, All("segment").Length);
	}

	[Fact]
	public void PauseStopsTimeUntilResumeAndHomeGoesToTheMenu()
	{
		Ride();
		// Pausing sets timeScale to 0, so ten frames must leave the stored tank unchanged.
		Do("click pause", "frames 1");
		float tank = PlayerPrefs.GetFloat("tank");
		Do("frames 10");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(tank, PlayerPrefs.GetFloat("tank"));
		Assert.Null(Find("pause"));
		Assert.Equal("henti", Get<GUITexture>("screen").texture.name);
		// Resume restores the clock and the play texture without showing the menu.
		Do("click resume", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("menu"));
		Assert.Equal("play", Get<GUITexture>("screen").texture.name);
		// Going home must also reset timeScale, which is static and would otherwise stay 0 across
		// the load.
		Do("click pause", "click home", "frames 1");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TrafficDrivesStopsRespawnsAndDespawns()
	{
		Ride();
		var car = Find("car");
		var engine = car.GetComponent<MotorbikeController>();
		// The traffic car drives at 150 and steers, while the AI bike powers only its rear wheel
		// at 100.
		Assert.Equal(150, engine.rearLeftWheel.motorTorque);
		Assert.True(engine.frontLeftWheel.steerAngle > 0);
		var bike = Get<motoRW>("aiBike");
		Assert.Equal(100, bike.rearRightWheel.motorTorque);
		Assert.Equal(0, bike.frontRightWheel.motorTorque);
		// Leaving the stop zone disables the controller. Entering despawn adds a third car, and
		// leaving removes the original after about a second.
		Do("exit stopZone car");
		Assert.False(engine.enabled);
		Do("enter despawn car", "frames 3");
		Assert.Equal(3, All("car").Length);
		Do("exit despawn car", "wait 1.1");
		Assert.Equal(2, All("car").Length);
		Assert.DoesNotContain(car, All("car"));
	}

	[Fact]
	public void CamerasFollowShakeAndWheelsAndFontsFit()
	{
		Menu();
		// With the stub screen fixed at 800 by 480, the menu font must come out at 24.
		Assert.Equal(24, Get<GUIText>("highScore").fontSize);
		Do("click play", "frames 2", "speed 20", "wait 1");
		var bike = Find("250extfi").transform;
		// While riding, the bike stays at height 0, the rig trails it by 6.4 and the camera sits 2
		// up.
		Assert.Equal(0, bike.position.y);
		Assert.Equal(bike.position.z - 6.4f, Find("camRig").transform.position.z, 3);
		Assert.Equal(2, Find("Camera").transform.position.y, 3);
		// The centre of mass must equal the collider's local position, and the wheel mesh hangs
		// suspensionDistance below its collider.
		Assert.Equal(Find("collider").transform.localPosition, bike.gameObject.rigidbody.centerOfMass);
		var front = Get<WheelCollider>("front");
		Assert.Equal(front.transform.position.y - front.suspensionDistance, Find("frontWheel").transform.position.y, 3);
		// Shake moves the camera off its rest point, and a second later it returns to zero.
		Do("enter shake 250extfi", "frames 1");
		Assert.NotEqual(Vector3.zero, Find("Main Camera").transform.localPosition);
		Do("wait 1");
		Assert.Equal(Vector3.zero, Find("Main Camera").transform.localPosition);
	}
}
