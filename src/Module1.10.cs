using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using InternetMIDI;

/// <summary>
/// The direct connection between two copies of the program: one UDP socket on the listening port,
/// and the program's messages, one a datagram, as ASCII words: IMHELLO name, IMWELCOME name,
/// IMREFUSE, IMBYE, IMPING time, IMECHO time and IMMIDI time hexbytes. The name is escaped with
/// escape, so no field holds a space.
/// </summary>
internal unsafe partial class Module1
{
    internal const int MessageHello = 1;
    internal const int MessageWelcome = 2;
    internal const int MessageRefuse = 3;
    internal const int MessageBye = 4;
    internal const int MessagePing = 5;
    internal const int MessageEcho = 6;
    internal const int MessageMIDI = 7;

    static readonly string[] messageWords = { null, "IMHELLO", "IMWELCOME", "IMREFUSE", "IMBYE", "IMPING", "IMECHO", "IMMIDI" };

    // gConnectionState while a connection is being tried.
    internal const int ConnectionTrying = 1;
    internal const int ConnectionConnected = 4;

    internal static Socket listeningSocketObject;

    /// <summary>
    /// Binds the listening socket to the port on every address; the old socket is closed once the
    /// new one is bound, so a port that cannot be opened leaves the old one listening.
    /// </summary>
    internal static Socket OpenListeningSocket(int port)
    {
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        socket.Bind(new IPEndPoint(IPAddress.Any, port));
        CloseListeningSocket();
        listeningSocketObject = socket;
        gListeningPort = port;
        myLocalIPAddress = (int)LocalIPAddress();
        return socket;
    }

    internal static void CloseListeningSocket()
    {
        if (listeningSocketObject != null)
        {
            listeningSocketObject.Close();
            listeningSocketObject = null;
        }
    }

    /// <summary>
    /// This machine's first IPv4 address that is not a loopback one, as a number whose top byte is
    /// the first part (the form UDPDestinationOK reads); 0 when there is none.
    /// </summary>
    internal static uint LocalIPAddress()
    {
        foreach (System.Net.NetworkInformation.NetworkInterface network in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
        {
            foreach (System.Net.NetworkInformation.UnicastIPAddressInformation unicast in network.GetIPProperties().UnicastAddresses)
            {
                if (unicast.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(unicast.Address))
                {
                    return IPToNumber(unicast.Address);
                }
            }
        }
        return 0;
    }

    internal static uint IPToNumber(IPAddress address)
    {
        byte[] bytes = address.GetAddressBytes();
        return (uint)(bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]);
    }

    internal static IPAddress NumberToIP(uint number)
    {
        return new IPAddress(new byte[] { (byte)(number >> 24), (byte)(number >> 16), (byte)(number >> 8), (byte)number });
    }

    /// <summary>
    /// The message's ASCII bytes: its word, then the time for the timed kinds, then the escaped
    /// text or the MIDI bytes in hex.
    /// </summary>
    internal static byte[] EncodeMessage(int kind, uint time, byte* data, int length)
    {
        StringBuilder text = new StringBuilder(messageWords[kind]);
        if (kind == MessagePing || kind == MessageEcho || kind == MessageMIDI)
        {
            text.Append(' ').Append(time);
        }
        if (kind == MessageMIDI)
        {
            text.Append(' ');
            for (int i = 0; i < length; i++)
            {
                text.Append(data[i].ToString("X2"));
            }
        }
        else if (kind == MessageHello || kind == MessageWelcome)
        {
            text.Append(' ').Append(EscapeField(new string((sbyte*)data, 0, length)));
        }
        return Encoding.ASCII.GetBytes(text.ToString());
    }

    /// <summary>
    /// Sorts a received datagram into the event: its kind (0 for anything else), its time and its
    /// data. Returns the kind.
    /// </summary>
    internal static int ParseMessage(byte* bytes, int length, openRouterEvent* ev)
    {
        ev->kind = 0;
        ev->time = 0;
        ev->length = 0;
        string[] words = Encoding.ASCII.GetString(bytes, length).Split(' ');
        int kind = Array.IndexOf(messageWords, words[0]);
        if (kind < 1)
        {
            return 0;
        }
        int next = 1;
        if (kind == MessagePing || kind == MessageEcho || kind == MessageMIDI)
        {
            if (words.Length < 2 || !uint.TryParse(words[1], out ev->time))
            {
                return 0;
            }
            next = 2;
        }
        if (kind == MessageMIDI)
        {
            string hex = words.Length > 2 ? words[2] : "";
            if (hex.Length == 0 || hex.Length % 2 != 0 || hex.Length / 2 > 1024)
            {
                return 0;
            }
            for (int i = 0; i < hex.Length / 2; i++)
            {
                byte b;
                if (!byte.TryParse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out b))
                {
                    return 0;
                }
                ev->data[i] = b;
            }
            ev->length = hex.Length / 2;
        }
        else if ((kind == MessageHello || kind == MessageWelcome) && words.Length > next)
        {
            byte[] field = Encoding.ASCII.GetBytes(UnescapeField(words[next]));
            if (field.Length < 1024)
            {
                Marshal.Copy(field, 0, (IntPtr)ev->data, field.Length);
                ev->length = field.Length;
            }
        }
        ev->kind = kind;
        return kind;
    }

    /// <summary>
    /// The window behind a native window pointer, a GCHandle value.
    /// </summary>
    static MainWindow WindowOf(void* window)
    {
        return (MainWindow)GCHandle.FromIntPtr((IntPtr)window).Target;
    }
}
