/*
 *  Can Setting Structure for STM32F4xx
 */
public class CAN_CONFIG_EX
{
    public byte ChNo; // 0 : CAN1, 1 : CAN2 
    public bool Terminator;
    public byte Mode;
    /// <summary>
    /// Bit timing comes from Prescaler with TimeSeg1, TimeSeg2 and SJW, not from a preset rate.
    /// </summary>
    public byte Prescaler;
    public TSEG1 TimeSeg1;
    public TSEG2 TimeSeg2;
    public SJW SJW; //Sync Jump Width
}
