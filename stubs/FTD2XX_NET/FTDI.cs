namespace FTD2XX_NET {
	public class FTDI {
	}
}
