using UnityEngine;

public enum eBUTTON_CALL_STATE
{
	None,
	SignIn,
	SignOut,
	Rateit,
	ShowAchievement,
	ShowLeaderboard,
	ShareIt,
	MoreGames,
	ShowPopUpAds,
	PromoCode,
	ShowFullScreenAds,
	SubmitScore,
	SubmitAchievement,
	RemoveAds,
	UnlockAllLevels,
	UnlockAllVehicles,
	UnlockAllLevelsAndVehicles,
	MiniPack,
	MegaPack,
	SuperPack,
	BoosterPack,
	ProPack,
	UltraPack
}
