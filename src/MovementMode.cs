/// <summary>
/// How a wave's enemies are placed: standing at their positions, standing at their positions
/// turned by the wave's rotation angle, or following the wave's Bezier paths.
/// </summary>
public enum MovementMode
{
    Immovable,
    LinearAtAngle,
    BezierPath
}
