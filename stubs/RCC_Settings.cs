// Stand-in for the settings of the third-party car controller asset: a plain object holding the
// two steering choices that GameManger writes. No car controller runs here.
public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
