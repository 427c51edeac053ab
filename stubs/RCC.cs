// Stand-in for the car controller asset: its settings, its two camera behaviours and the car
// controller's engine switch. No car is simulated.
using UnityEngine;

public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}

public class RCC_Camera : MonoBehaviour
{
}

public class RCC_CameraOrbit : MonoBehaviour
{
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool engineRunning;

    /// <summary>Starts the engine, or stops it when it runs.</summary>
    public void KillOrStartEngine() => engineRunning = !engineRunning;
}
