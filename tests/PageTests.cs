/*
 * Checks the page buttons: hiding the free coins page leaves only the main menu page shown, and
 * the not-enough-coins prompt opens the store or just hides.
 */
using UnityEngine;
using Xunit;

public class PageTests : GameTest
{
	[Fact]
	public void FreeCoinsPageHidesToTheFirstPage()
	{
		Load(1);
		Find<FreeCoinsPage>().HidePage();
		Assert.True(Named("MainMenuPage").activeSelf);
		Assert.False(Named("FreeCoinsPage").activeSelf);
		Assert.False(Named("StorePage").activeSelf);
	}

	[Fact]
	public void NotEnoughCoinsOpensTheStoreOrOnlyHides()
	{
		Load(2);
		PlayerPrefs.SetInt("sTotalCoinsAvaliable", 40);
		NotEnoughCoins prompt = Find<NotEnoughCoins>();
		prompt.YesBtn();
		Assert.True(Named("StorePage").activeSelf);
		prompt.NoBtn();
		Assert.False(prompt.gameObject.activeSelf);
		// Neither button changes the saved coin balance.
		Assert.Equal(40, PlayerPrefs.GetInt("sTotalCoinsAvaliable"));
	}
}
