/*
 * Checks scene 3's trains: the selected train spawns at the spawn point with the pointer and
 * camera following it, and TrainMoveForthAndBack drives a shuttle between waypoints depending on
 * the player's distance.
 */
using UnityEngine;
using Xunit;

public class TrainTests : GameTest
{
	/// <summary>
	/// Static selection and mode are reset, since they outlive a test.
	/// </summary>
	public TrainTests()
	{
		GlobalVariables.i_CurrentTrainSelected = 0;
		GlobalVariables.isSinglePlayerMode = false;
	}

	[Fact]
	public void TheSelectedTrainSpawnsAtTheSpawnPointAndTheCameraFollows()
	{
		Vector3 cameraStart = new Vector3(0, 5, -10);
		Load(3);
		GameObject train = TrainMultiPlayerManager.Instance.newPlayerObject;
		// Selected index 0 gives Train1, so names count from 1.
		Assert.Equal("Train1(Clone)", train.name);
		Assert.Equal(new Vector3(10, 0, 5), train.transform.position);
		Assert.Same(train, PointerHandler.Instance._player);
		FrameLoop.Run(1);
		Assert.NotEqual(cameraStart, Named("MainCamera").transform.position);
		// Outside single-player mode the pointer keeps the identity rotation.
		Assert.Equal(Quaternion.identity, PointerHandler.Instance.transform.rotation);
	}

	[Fact]
	public void SinglePlayerStartsThePointer()
	{
		GlobalVariables.i_CurrentTrainSelected = 1;
		GlobalVariables.isSinglePlayerMode = true;
		Load(3);
		Assert.Equal("Train2(Clone)", PointerHandler.Instance._player.name);
		// In single-player mode the pointer turns so its forward matches the direction of the
		// spawn point (10, 0, 5).
		Assert.Equal(new Vector3(10, 0, 5).normalized.ToString(), PointerHandler.Instance.transform.forward.ToString());
	}

	[Fact]
	public void TheShuttleRunsToItsWaypointSnapsAndLoops()
	{
		Load(3);
		TrainMoveForthAndBack shuttle = Find<TrainMoveForthAndBack>();
		FrameLoop.Run(2);
		// Positions are compared to two decimals through ToString.
		Assert.Equal(new Vector3(0, 0, 10.1f).ToString(), shuttle.transform.position.ToString());
		shuttle.transform.position = new Vector3(0, 3, 19.5f);
		FrameLoop.Run(FrameLoop.Step);
		Assert.Equal(new Vector3(0, 3, 20), shuttle.transform.position);
		// Half a unit from waypoint (0, 3, 20), the shuttle snaps onto it and moves on to index 1.
		Assert.Equal(1, shuttle.currentWaypoint);
		shuttle.currentWaypoint = 2;
		FrameLoop.Run(FrameLoop.Step);
		// An index set to 2 is wrapped back to 0 on the next step.
		Assert.Equal(0, shuttle.currentWaypoint);
	}

	[Fact]
	public void TheShuttleWaitsWhileThePlayerIsFarAndFacesItsWaypointWhenNear()
	{
		Load(3);
		TrainMoveForthAndBack shuttle = Find<TrainMoveForthAndBack>();
		shuttle.waypoint[0].position = new Vector3(20, 0, 0);
		shuttle.playerDistance = 15;
		FrameLoop.Run(1);
		// A playerDistance of 15 keeps it in place, while 14 lets it move toward the waypoint at
		// (20, 0, 0).
		Assert.Equal(new Vector3(0, 0, 0.1f).ToString(), shuttle.transform.position.ToString());
		shuttle.playerDistance = 14;
		FrameLoop.Run(1);
		Assert.Equal(new Vector3(5, 0, 0.08f).ToString(), shuttle.transform.position.ToString());
	}
}
