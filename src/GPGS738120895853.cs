/// <summary>
/// Exposes one leaderboard identifier as a compile-time string constant.
/// </summary>
public static class GPGS738120895853  { public const string leaderboard_ballboon = "LEADERBOARD_ID_PLACEHOLDER"; }
