/*
 * Drives a two-lamp signal, red and green, over a serial port by writing three-byte frames: the
 * prefix, a lamp selector, then on or off. Handle maps a LightColor to a pair of frames. It does
 * nothing until OpenSerialPort has succeeded, and CloseSerialPort clears that state again. Write
 * errors are logged, not thrown.
 */
using System.IO.Ports;
using GaltaTra.Core;

namespace Devices.TrafficLights;

public class TrafficLight
{
    private readonly ILogger _logger = MdsLogger.Instance;

    private SerialPort _serialPort;
    /// <summary>
    /// This is set only by a successful OpenSerialPort and cleared by CloseSerialPort, and Handle
    /// checks it before touching _serialPort.
    /// </summary>
    private bool _isOpened;
    private const byte PrefixCommand = 0xAA;
    private const byte TurnOnCommand = 0x01;
    private const byte TurnOffCommand = 0x0;
    private const byte GreenCommand = 0x01;
    private const byte RedCommand = 0x02;

    public void Handle(LightColor color)
    {
        if (!_isOpened)
        {
            return;
        }

        // Any value other than the four listed sends nothing.
        switch (color)
        {
            case LightColor.None:
                TurnAllOff();
                break;
            case LightColor.Red:
                TurnRed();
                break;
            case LightColor.Green:
                TurnGreen();
                break;
            case LightColor.All:
                TurnAllOn();
                break;
        }
    }

    public bool OpenSerialPort(string portName)
    {
        if (string.IsNullOrEmpty(portName))
        {
            return false;
        }

        try
        {
            // The port is built from its name alone, so SerialPort's default baud rate and framing
            // apply.
            _serialPort = new SerialPort(portName);
            _serialPort.Open();
            return _isOpened = true;
        }
        catch (Exception)
        {
            // Any failure in constructing or opening the port returns false and leaves _isOpened
            // as it was.
            return false;
        }
    }

    public void CloseSerialPort()
    {
        if (_serialPort is { IsOpen: true })
        {
            _serialPort.Close();
        }
        _isOpened = false;
    }

    private void TurnAllOff()
    {
        TurnOffRedLight();
        TurnOffGreenLight();
    }

    /// <summary>
    /// The other lamp is switched off first, so TurnRed writes AA 01 00 and then AA 02 01.
    /// </summary>
    private void TurnRed()
    {
        TurnOffGreenLight();
        TurnOnRedLight();
    }

    private void TurnGreen()
    {
        TurnOffRedLight();
        TurnOnGreenLight();
    }

    private void TurnAllOn()
    {
        TurnOnRedLight();
        TurnOnGreenLight();
    }

    private void TurnOnGreenLight()
    {
        byte[] command = [PrefixCommand, GreenCommand, TurnOnCommand];
        SendCommand(command);
    }

    private void TurnOffGreenLight()
    {
        byte[] command = [PrefixCommand, GreenCommand, TurnOffCommand];
        SendCommand(command);
    }

    private void TurnOnRedLight()
    {
        byte[] command = [PrefixCommand, RedCommand, TurnOnCommand];
        SendCommand(command);
    }

    private void TurnOffRedLight()
    {
        byte[] command = [PrefixCommand, RedCommand, TurnOffCommand];
        SendCommand(command);
    }
    
    private void SendCommand(byte[] command)
    {
        try
        {
            _serialPort.Write(command, 0, command.Length);
        }
        catch (Exception e)
        {
            _logger.LogError("信号灯串口发送错误 " + e.Message);
        }
    }
}
