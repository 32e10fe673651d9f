/*
 * Enumerates selectable CAN bus baud rates; zero selects automatic detection.
 */
namespace FM42XXConfigurator.Configuration {
    public enum CANBaudrate : int {
        AutoBaudrate = 0,
        Baudrate_50 = 50,
        Baudrate_100 = 100,
        Baudrate_125 = 125,
        Baudrate_250 = 250,
        Baudrate_500 = 500,
    }
}
