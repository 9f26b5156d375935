/// <summary>
/// Enumerations of the numeric codes used for CAN and LIN settings and status, such as bus mode,
/// bit rate, sample point, bit-timing segments, acceptance filter layout and LIN send mode and
/// type.
/// </summary>
public enum CAN_MODE
{
    SILENT = 0,
    NORMAL = 1,
}
public enum CAN_RATE
{
    _125K = 0,
    /// <summary>
    /// Members after _125K take the next integers, so _250K is 1 and _1000K is 3.
    /// </summary>
    _250K,
    _500K,
    _1000K,
}
public enum CAN_SP
{
    _60Per = 0,
    _70Per,
    _80per,
}
public enum CAN_STATUS
{
    BUSOFF = 0,
    BUSON = 1,
    ERR_PASIVE = 2,
    ERR_BUSOFF = 3,
}
public enum LIN_RATE
{
    _2400 = 0,
    _4800 = 1,
    _9600 = 2,
    _19200 = 3,
}
public enum LIN_PROT
{
    _1X = 0,
    _2X = 1,
}
public enum LIN_STATUS
{
    BUSOFF = 0,
    BUSON = 1,
    TX_ERROR = 2,
}
public enum SJW
{
    /// <summary>
    /// Each SJW, TSEG1 and TSEG2 value is one less than its time-quantum count; for example,
    /// CAN_BS1_16TQ is 15.
    /// </summary>
    CAN_SJW_1TQ = 0,
    CAN_SJW_2TQ = 1,
    CAN_SJW_3TQ = 2,
    CAN_SJW_4TQ = 3,
}
public enum TSEG1
{
    CAN_BS1_1TQ = 0,
    CAN_BS1_2TQ = 1,
    CAN_BS1_3TQ = 2,
    CAN_BS1_4TQ = 3,
    CAN_BS1_5TQ = 4,
    CAN_BS1_6TQ = 5,
    CAN_BS1_7TQ = 6,
    CAN_BS1_8TQ = 7,
    CAN_BS1_9TQ = 8,
    CAN_BS1_10TQ = 9,
    CAN_BS1_11TQ = 10,
    CAN_BS1_12TQ = 11,
    CAN_BS1_13TQ = 12,
    CAN_BS1_14TQ = 13,
    CAN_BS1_15TQ = 14,
    CAN_BS1_16TQ = 15,
}
public enum TSEG2
{
    CAN_BS2_1TQ = 0,
    CAN_BS2_2TQ = 1,
    CAN_BS2_3TQ = 2,
    CAN_BS2_4TQ = 3,
    CAN_BS2_5TQ = 4,
    CAN_BS2_6TQ = 5,
    CAN_BS2_7TQ = 6,
    CAN_BS2_8TQ = 7,
}
public enum FILTER_SCALE {
	_16BIT = 0,
	_32BIT,
}
public enum FILTER_MODE {
	ID_MASK = 0,
	ID_LIST,
}
public enum NW_TYPE {
	/// <summary>
	/// LIN is the only network type declared, with the value 2.
	/// </summary>
	LIN = 2,
}
public enum LIN_SEND_MODE {
	MASTER = 0,
	SLAVE,
}
public enum LIN_SEND_TYPE {
	INTERVAL = 0,
	SCHEDULE,
}
public enum TEDIT_MODE {
	EDIT = 1,
}
