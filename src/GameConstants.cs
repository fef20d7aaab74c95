/// <summary>
/// Shares the truck's speed: PlayerCar_Script writes it each Update and SpeedMeter shows it.
/// </summary>
public class GameConstants
{
    public static float PlayerCarSpeed;
}
