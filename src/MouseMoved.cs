/// <summary>
/// Callback signature that passes horizontal and vertical mouse movement as floats.
/// </summary>
public delegate void MouseMoved(float xMovement, float yMovement);
