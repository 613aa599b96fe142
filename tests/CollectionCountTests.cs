/*
 * Checks what loading scene 1 does with the saved object collection counts: with
 * GSConfig.objCollectList set to eighteen zeros, those zeros are saved under objCollectedCount,
 * and counts already saved replace the list.
 */
using UnityEngine;
using Xunit;

public class CollectionCountTests : GameTest
{
	[Fact]
	public void WithoutSavedCountsTheEighteenDefaultsAreSaved()
	{
		GSConfig.objCollectList = new int[18];
		Load(1);
		Assert.Equal(new int[18], PlayerPrefsX.GetIntArray("objCollectedCount"));
	}

	[Fact]
	public void SavedCountsWin()
	{
		PlayerPrefsX.SetIntArray("objCollectedCount", new[] { 4, 5, 6 });
		Load(1);
		Assert.Equal(new[] { 4, 5, 6 }, GSConfig.objCollectList);
	}
}
