// Stand-in for the buddy service's server (sign-in, presence and rendezvous), which is not rebuilt:
// a console program that keeps the accounts, their buddies and their status in memory, answers
// the program's requests (src/Module1.11.cs) on one UDP address and introduces two signed-in
// copies to each other. Run: mono BuddyServer.exe ADDRESS PORT [PORTINCREMENT]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class BuddyServer
{
    public class Account
    {
        public string Name, Password, FirstName, LastName, Email, DisplayAs, StatusPrivacy, IPAvailableToAll;
        public readonly List<string> Buddies = new List<string>();
        // Where the copy signed in as this account is, and the status it sent last and when.
        public IPEndPoint At;
        public string Status = "offline";
        public DateTime Seen;
    }

    public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
    // The log files received, by the sender's buddy name (or address when it is not signed in).
    public readonly Dictionary<string, string> Logs = new Dictionary<string, string>();
    // Sent with each introduction: how many ports from the given one the copies try (1: none).
    public int PortIncrement = 1;
    // Where each request is noted (Main: the console).
    public System.IO.TextWriter Log = System.IO.TextWriter.Null;
    readonly UdpClient socket;
    readonly Dictionary<IPEndPoint, StringBuilder> logParts = new Dictionary<IPEndPoint, StringBuilder>();

    public BuddyServer(IPEndPoint at)
    {
        socket = new UdpClient(at);
    }

    public IPEndPoint EndPoint
    {
        get { return (IPEndPoint)socket.Client.LocalEndPoint; }
    }

    public static void Main(string[] args)
    {
        BuddyServer server = new BuddyServer(new IPEndPoint(IPAddress.Parse(args[0]), int.Parse(args[1])));
        if (args.Length > 2)
            server.PortIncrement = int.Parse(args[2]);
        server.Log = Console.Out;
        Console.WriteLine("Buddy server on " + server.EndPoint);
        server.Run();
    }

    public void Start()
    {
        new Thread(Run) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        socket.Close();
    }

    /// <summary>
    /// Answers requests until the socket is closed.
    /// </summary>
    public void Run()
    {
        try
        {
            while (true)
            {
                IPEndPoint from = null;
                string[] words = Encoding.ASCII.GetString(socket.Receive(ref from)).Split(' ');
                Log.WriteLine(from + " " + words[0]);
                lock (Accounts)
                    Answer(words.Select(Unescape).ToArray(), from);
            }
        }
        catch (SocketException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
    }

    void Answer(string[] w, IPEndPoint from)
    {
        // The server's own timeout: an account silent for a minute is signed out.
        foreach (Account gone in Accounts.Values.Where(a => a.At != null && (DateTime.Now - a.Seen).TotalSeconds > 60).ToList())
        {
            gone.At = null;
            TellBuddies(gone);
        }
        Account me = Accounts.Values.FirstOrDefault(a => from.Equals(a.At));
        Account named = w.Length > 1 && Accounts.ContainsKey(w[1]) ? Accounts[w[1]] : null;
        if (me == null && (w[0] == "BSBUDDIES" || w[0] == "BSBUDDY" || w[0] == "BSCONNECT"))
        {
            Send(from, "BSERROR", "Sign in first.");
            return;
        }
        switch (w[0])
        {
            case "BSACCOUNT":
                // old name (empty for a new account), old password, name, password, first name,
                // last name, e-mail, display as, status privacy, IP available to all.
                Account taken;
                if (w[1] != "" && (named == null || named.Password != w[2]))
                    Send(from, "BSERROR", "Wrong buddy name or password.");
                else if (w[3] == "")
                    Send(from, "BSERROR", "An account needs a buddy name.");
                else if (Accounts.TryGetValue(w[3], out taken) && taken != named)
                    Send(from, "BSERROR", "The buddy name " + w[3] + " is taken.");
                else
                {
                    Account account = named ?? new Account();
                    Accounts.Remove(w[1]);
                    foreach (Account a in Accounts.Values)
                        for (int i = 0; i < a.Buddies.Count; i++)
                            if (a.Buddies[i] == w[1])
                                a.Buddies[i] = w[3];
                    account.Name = w[3];
                    account.Password = w[4];
                    account.FirstName = w[5];
                    account.LastName = w[6];
                    account.Email = w[7];
                    account.DisplayAs = w[8];
                    account.StatusPrivacy = w[9];
                    account.IPAvailableToAll = w[10];
                    Accounts[account.Name] = account;
                    TellBuddies(account);
                    Send(from, "BSACCOUNTOK");
                }
                break;
            case "BSSIGNIN":
                // name, password, status ("offline" signs out).
                if (named == null || named.Password != w[2])
                {
                    Send(from, "BSERROR", "Wrong buddy name or password.");
                    break;
                }
                foreach (Account a in Accounts.Values.Where(a => a != named && from.Equals(a.At)).ToList())
                {
                    a.At = null;
                    TellBuddies(a);
                }
                string seen = Visible(named);
                bool arrived = !from.Equals(named.At);
                named.At = w[3] == "offline" ? null : from;
                named.Status = w[3];
                named.Seen = DateTime.Now;
                if (seen != Visible(named))
                    TellBuddies(named);
                if (named.At == null)
                    break;
                Send(from, "BSADDRESS", from.Address.ToString(), from.Port.ToString(), named.FirstName, named.LastName, named.Email, named.DisplayAs, named.IPAvailableToAll);
                if (arrived)
                    SendList(named);
                break;
            case "BSBUDDIES":
                SendList(me);
                break;
            case "BSBUDDY":
                // old name (empty to add), new name (empty to delete).
                if (w[2] != "" && !Accounts.ContainsKey(w[2]))
                {
                    Send(from, "BSERROR", "There is no buddy named " + w[2] + ".");
                    break;
                }
                me.Buddies.RemoveAll(b => b.Equals(w[1], StringComparison.OrdinalIgnoreCase));
                if (w[2] != "")
                    me.Buddies.Add(Accounts[w[2]].Name);
                SendList(me);
                break;
            case "BSCONNECT":
                // the buddy's name: each copy gets the other's address.
                string status = named == null ? "offline" : Visible(named);
                if ((status != "available" && status != "idle") || (!named.Buddies.Contains(me.Name) && named.IPAvailableToAll != "1"))
                {
                    Send(from, "BSERROR", w[1] + " is not available.");
                    break;
                }
                Send(named.At, "BSPEER", me.Name, from.Address.ToString(), from.Port.ToString(), PortIncrement.ToString());
                Send(from, "BSPEER", named.Name, named.At.Address.ToString(), named.At.Port.ToString(), PortIncrement.ToString());
                break;
            case "BSRECOVER":
                // the e-mail address; the stand-in mails nothing, it only says so.
                Account owner = Accounts.Values.FirstOrDefault(a => w[1] != "" && w[1].Equals(a.Email, StringComparison.OrdinalIgnoreCase));
                if (owner == null)
                    Send(from, "BSERROR", "No account has the e-mail address " + w[1] + ".");
                else
                    Send(from, "BSOK", "The password of " + owner.Name + " was sent to " + owner.Email + ".");
                break;
            case "BSLOG":
                // one part of the log file; BSLOGEND ends it.
                if (!logParts.ContainsKey(from))
                    logParts[from] = new StringBuilder();
                logParts[from].Append(w[1]);
                break;
            case "BSLOGEND":
                string log = logParts.ContainsKey(from) ? logParts[from].ToString() : "";
                logParts.Remove(from);
                Logs[me != null ? me.Name : from.ToString()] = log;
                Send(from, "BSOK", "The log file was sent (" + log.Length + " bytes).");
                break;
        }
    }

    /// <summary>
    /// What the buddies see: offline when signed out or invisible.
    /// </summary>
    static string Visible(Account account)
    {
        if (account.At == null || account.Status == "invisible")
            return "offline";
        return account.Status;
    }

    // Each signed-in account that has this one as a buddy gets its list again.
    void TellBuddies(Account account)
    {
        foreach (Account a in Accounts.Values.Where(a => a != account && a.At != null && a.Buddies.Contains(account.Name)))
            SendList(a);
    }

    void SendList(Account account)
    {
        List<string> fields = new List<string>();
        foreach (string buddy in account.Buddies)
            fields.AddRange(new[] { buddy, Visible(Accounts[buddy]) });
        Send(account.At, "BSBUDDYLIST", fields.ToArray());
    }

    void Send(IPEndPoint to, string word, params string[] fields)
    {
        byte[] reply = Encoding.ASCII.GetBytes(word + string.Concat(fields.Select(f => " " + Escape(f ?? ""))));
        socket.Send(reply, reply.Length, to);
    }

    // The program's escape and unescape (src/Module1.5.cs), done again on the server's side.
    public static string Escape(string text)
    {
        StringBuilder escaped = new StringBuilder();
        foreach (char c in text)
            escaped.Append(c == '%' ? "%%" : c < 128 && char.IsLetterOrDigit(c) ? c.ToString() : "%" + ((int)c).ToString("X2"));
        return escaped.ToString();
    }

    public static string Unescape(string field)
    {
        StringBuilder plain = new StringBuilder();
        for (int i = 0; i < field.Length; i++)
        {
            if (field[i] == '%' && i + 1 < field.Length && field[i + 1] == '%')
                plain.Append(field[i++]);
            else if (field[i] == '%' && i + 2 < field.Length && Uri.IsHexDigit(field[i + 1]) && Uri.IsHexDigit(field[i + 2]))
            {
                plain.Append((char)int.Parse(field.Substring(i + 1, 2), NumberStyles.HexNumber));
                i += 2;
            }
            else
                plain.Append(field[i]);
        }
        return plain.ToString();
    }
}
