// Stand-in for the car controller package's settings (not its code): one shared instance with the
// steering flags and behaviour type that the scripts set.
public class RCC_Settings
{
    public enum BehaviorType { SemiArcade, Custom }

    static RCC_Settings instance;
    public static RCC_Settings Instance => instance ?? (instance = new RCC_Settings());

    public BehaviorType behaviorType;
    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}
