/*
 *  Can Setting Structure For CAN1&CAN2  
 */
public class CAN_CONFIG
{
    public byte ChNo; // 0 : CAN1, 1 : CAN2 
    public bool Terminator;
    /// <summary>
    /// Terminator is a separate flag from the bus mode.
    /// </summary>
    public CAN_MODE Mode;
    public CAN_RATE BaudRate;
    public CAN_SP SampPoint;
}
