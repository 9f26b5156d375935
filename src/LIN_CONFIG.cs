/// <summary>
/// Holds a LIN baud rate and the PullUpp flag.
/// </summary>
public class LIN_CONFIG
{
    public LIN_RATE BaudRate;
    public bool PullUpp;
}
