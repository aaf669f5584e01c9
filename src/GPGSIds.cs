/*
 * String constants naming achievement IDs, grouped into static classes so callers can pass them to
 * Social.ReportProgress. Three of the classes carry the same ten names with identical values, so a
 * reference through any of them yields the same ID string. The fourth holds a separate set whose
 * names and values differ from the other three. Editing a value in one of the three matching
 * classes does not change the others, so they can drift apart.
 */
#region
/// <summary>
/// The coin reward reports achievement_coined_it from this class once the ca total reaches 5000.
/// </summary>
public static class ClaasNew
{
	
	public const string achievement_champion = "ACHIEVEMENT_ID_CHAMPION";
	public const string achievement_invincible = "ACHIEVEMENT_ID_INVINCIBLE";
	public const string achievement_keen_rider = "ACHIEVEMENT_ID_KEEN_RIDER";
	public const string achievement_thriller = "ACHIEVEMENT_ID_THRILLER";
	public const string achievement_daring = "ACHIEVEMENT_ID_DARING";
	public const string achievement_easy_ride = "ACHIEVEMENT_ID_EASY_RIDE";
	public const string achievement_coined_it = "ACHIEVEMENT_ID_COINED_IT";
	public const string achievement_nailed_it = "ACHIEVEMENT_ID_NAILED_IT";
	public const string achievement_expert_rider = "ACHIEVEMENT_ID_EXPERT_RIDER";
	public const string achievement_jackpot = "ACHIEVEMENT_ID_JACKPOT";
}
/// <summary>
/// Same names and values as ClaasNew.
/// </summary>
public static class ClassplayService
{
	
	public const string achievement_champion = "ACHIEVEMENT_ID_CHAMPION";
	public const string achievement_invincible = "ACHIEVEMENT_ID_INVINCIBLE";
	public const string achievement_keen_rider = "ACHIEVEMENT_ID_KEEN_RIDER";
	public const string achievement_thriller = "ACHIEVEMENT_ID_THRILLER";
	public const string achievement_daring = "ACHIEVEMENT_ID_DARING";
	public const string achievement_easy_ride = "ACHIEVEMENT_ID_EASY_RIDE";
	public const string achievement_coined_it = "ACHIEVEMENT_ID_COINED_IT";
	public const string achievement_nailed_it = "ACHIEVEMENT_ID_NAILED_IT";
	public const string achievement_expert_rider = "ACHIEVEMENT_ID_EXPERT_RIDER";
	public const string achievement_jackpot = "ACHIEVEMENT_ID_JACKPOT";
}
/// <summary>
/// Same names and values as ClaasNew and ClassplayService.
/// </summary>
public static class NewClass
{
	
	public const string achievement_champion = "ACHIEVEMENT_ID_CHAMPION";
	public const string achievement_invincible = "ACHIEVEMENT_ID_INVINCIBLE";
	public const string achievement_keen_rider = "ACHIEVEMENT_ID_KEEN_RIDER";
	public const string achievement_thriller = "ACHIEVEMENT_ID_THRILLER";
	public const string achievement_daring = "ACHIEVEMENT_ID_DARING";
	public const string achievement_easy_ride = "ACHIEVEMENT_ID_EASY_RIDE";
	public const string achievement_coined_it = "ACHIEVEMENT_ID_COINED_IT";
	public const string achievement_nailed_it = "ACHIEVEMENT_ID_NAILED_IT";
	public const string achievement_expert_rider = "ACHIEVEMENT_ID_EXPERT_RIDER";
	public const string achievement_jackpot = "ACHIEVEMENT_ID_JACKPOT";
}
/// <summary>
/// Separate ID set whose values differ from the three classes above, including its own
/// achievement_easy_ride.
/// </summary>
public static class PlayServicesClass
{
	
	public const string achievement_starry_eyed = "PLAY_ACHIEVEMENT_ID_STARRY_EYED";
	public const string achievement_complete_all_levels_of_dry_deserts = "PLAY_ACHIEVEMENT_ID_DRY_DESERTS_COMPLETE";

	/// <summary>
	/// Reported by the rewarded video coin grant once the ca total reaches 20000.
	/// </summary>
	public const string achievement_earn_20000_coins = "PLAY_ACHIEVEMENT_ID_EARN_20000_COINS";
	public const string achievement_crash_20_times = "PLAY_ACHIEVEMENT_ID_CRASH_20_TIMES";
	public const string achievement_complete_all_levels_of_coal_mines = "PLAY_ACHIEVEMENT_ID_COAL_MINES_COMPLETE";
	public const string achievement_easy_ride = "PLAY_ACHIEVEMENT_ID_EASY_RIDE";
	public const string achievement_unlock_the_dry_dessert_mode = "PLAY_ACHIEVEMENT_ID_UNLOCK_DRY_DESERT";

    public const string achievement_complete_all_levels_of_the_forest = "PLAY_ACHIEVEMENT_ID_FOREST_COMPLETE";
	public const string achievement_flip_30_times = "PLAY_ACHIEVEMENT_ID_FLIP_30_TIMES";
	public const string achievement_unlock_the_coal_mine_mode = "PLAY_ACHIEVEMENT_ID_UNLOCK_COAL_MINE";
}
#endregion
