// Stand-in for the game's server: not the real one. An HttpListener on 127.0.0.1 that answers the
// game's calls from users.json beside it; draws run every 15 minutes from 10:00 to 21:45, and a
// draw's 100 numbers follow from its time.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

public class DrawServer
{
    public class User
    {
        public string name { get; set; }
        public string password { get; set; }
        public double balance { get; set; }
        public string agent { get; set; }
    }

    public class Data
    {
        public string version { get; set; }
        public List<User> users { get; set; }
    }

    class Ticket
    {
        public DateTime draw;
        public Dictionary<string, float> bets = new Dictionary<string, float>();
    }

    class Bets
    {
        public List<float> keyvalue { get; set; } = new List<float>();
        public List<string> keyName { get; set; } = new List<string>();
    }

    const int maxQty = 1000;
    readonly HttpListener listener = new HttpListener();
    readonly Data data;
    readonly List<Ticket> tickets = new List<Ticket>();
    int lastTicket = 1000;
    public int port;

    public static void Main(string[] args)
    {
        DrawServer server = Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        Console.WriteLine("DrawServer listening on http://127.0.0.1:" + server.port);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Listens on 127.0.0.1 at port, or at a free port when port is 0.</summary>
    public static DrawServer Start(int port)
    {
        if (port == 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        DrawServer server = new DrawServer(port);
        new Thread(server.serve) { IsBackground = true }.Start();
        return server;
    }

    DrawServer(int port)
    {
        this.port = port;
        data = JsonSerializer.Deserialize<Data>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json")));
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
    }

    void serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context = listener.GetContext();
            string body;
            int status = 200;
            try
            {
                body = answer(context.Request.Url.AbsolutePath.Trim('/').Split('/').Last(), HttpUtility.ParseQueryString(context.Request.Url.Query), DateTime.Now);
            }
            catch (Exception e)
            {
                status = 400;
                body = JsonSerializer.Serialize(new { Message = e.Message });
            }
            if (body == null)
            {
                status = 404;
                body = "";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    string answer(string call, NameValueCollection q, DateTime now)
    {
        lock (tickets)
        {
            switch (call)
            {
                case "LoginClient":
                    return login(q["username"], q["password"]);
                case "Fun_Change_Password_admin":
                    return changePassword(q["retailerid"], q["oldpassword"], q["newpassword"]);
                case "Fun_sp_lastresult":
                    return lastResult(now);
                case "Fun_Get_resultshowstatus":
                    return JsonSerializer.Serialize(new { resultshowstatus = true });
                case "Fun_get_view_current_first_api":
                    return JsonSerializer.Serialize(loads(now).GroupBy(l => l.Key.Substring(0, 3)).Select(g => new { loadqty = g.Sum(l => l.Value).ToString(), maxqty = maxQty.ToString(), first2char = g.Key.Substring(0, 2), thirdchar = g.Key.Substring(2) }));
                case "fn_get_sp_view_current_second_api":
                    return JsonSerializer.Serialize(loads(now).Where(l => l.Key.StartsWith(q["first2char"] + q["thirdchar"])).Select(l => new { number = l.Key, loadqty = l.Value.ToString(), maxqty = maxQty.ToString() }));
                case "Fun_Save_Ticket":
                    return saveTicket(q["RETAILERID"], int.Parse(q["points"]), JsonSerializer.Deserialize<Bets>(q["bets"]), now);
                case "history-api":
                    return history(DateTime.Parse(q["date"]), now);
                default:
                    return null;
            }
        }
    }

    User user(string name)
    {
        return data.users.FirstOrDefault(u => u.name == name);
    }

    string login(string name, string password)
    {
        User u = user(name);
        if (u == null || u.password != password)
        {
            return JsonSerializer.Serialize(new { Status = false, Message = "Invalid user name or password" });
        }
        return JsonSerializer.Serialize(new { Status = true, BALANCE_POINTS = u.balance, Message = "Login successful", ISACTIVE = "1", AgentID = u.agent, parentid = u.agent, version = data.version, CustomerName = u.name, CustomerID = u.name });
    }

    string changePassword(string name, string oldPassword, string newPassword)
    {
        User u = user(name);
        string result = "Old password is wrong.";
        if (u != null && u.password == oldPassword && !string.IsNullOrWhiteSpace(newPassword))
        {
            u.password = newPassword;
            result = "Password updated.";
        }
        return JsonSerializer.Serialize(new[] { new { Column1 = result } });
    }

    /// <summary>The last draw held at or before now.</summary>
    public static DateTime lastDraw(DateTime now)
    {
        DateTime draw = now.Date.AddMinutes((int)now.TimeOfDay.TotalMinutes / 15 * 15);
        if (draw.Hour < 10)
        {
            return draw.Date.AddDays(-1).AddHours(21.75);
        }
        return draw.TimeOfDay > TimeSpan.FromHours(21.75) ? draw.Date.AddHours(21.75) : draw;
    }

    /// <summary>The coming draw, the one a ticket sold now plays in.</summary>
    public static DateTime nextDraw(DateTime now)
    {
        DateTime draw = now.Date.AddMinutes((int)now.TimeOfDay.TotalMinutes / 15 * 15 + 15);
        if (draw.Hour < 10)
        {
            return draw.Date.AddHours(10);
        }
        return draw.TimeOfDay > TimeSpan.FromHours(21.75) ? draw.Date.AddDays(1).AddHours(10) : draw;
    }

    /// <summary>100 numbers "SSNN": the two-digit slot, then the number drawn for it.</summary>
    public static string numbers(DateTime draw)
    {
        return string.Join(",", Enumerable.Range(0, 100).Select(slot => slot.ToString("00") + (BitConverter.ToUInt32(SHA256.HashData(Encoding.UTF8.GetBytes(draw.ToString("yyyyMMddHHmm") + slot))) % 100).ToString("00")));
    }

    string lastResult(DateTime now)
    {
        DateTime draw = lastDraw(now);
        int id = (draw.Date - new DateTime(2020, 1, 1)).Days * 48 + (draw.Hour * 60 + draw.Minute - 600) / 15 + 1;
        return JsonSerializer.Serialize(new[] { new { ID = id.ToString(), drawtime = draw.ToString("hh:mm tt"), drawtimeFULL = draw.ToString("yyyy-MM-dd HH:mm:ss"), DrawID = id.ToString(), STRAIGHT = numbers(draw), ServerTime = now.ToString("yyyy-MM-dd HH:mm:ss"), nextdrawclosingtime = nextDraw(now).ToString("yyyy-MM-dd HH:mm:ss") } });
    }

    /// <summary>Stakes sold on each number of the coming draw.</summary>
    Dictionary<string, float> loads(DateTime now)
    {
        DateTime draw = nextDraw(now);
        return tickets.Where(t => t.draw == draw).SelectMany(t => t.bets).Where(b => b.Key.Length >= 3 && b.Key.All(char.IsDigit))
            .GroupBy(b => b.Key).OrderBy(g => g.Key).ToDictionary(g => g.Key, g => g.Sum(b => b.Value));
    }

    string saveTicket(string name, int points, Bets bets, DateTime now)
    {
        User u = user(name);
        string refusal = u == null ? "Unknown retailer" : points <= 0 ? "No stake" : points > u.balance ? "Insufficient balance" : null;
        if (refusal != null)
        {
            return JsonSerializer.Serialize(new[] { new { Message = refusal } });
        }
        Ticket ticket = new Ticket { draw = nextDraw(now) };
        for (int i = 0; i < bets.keyName.Count; i++)
        {
            ticket.bets[bets.keyName[i]] = bets.keyvalue[i];
        }
        tickets.Add(ticket);
        u.balance -= points;
        lastTicket++;
        return JsonSerializer.Serialize(new[] { new { TicketNo = lastTicket.ToString(), DrawTime = ticket.draw.ToString("HH:mm:ss"), Balance = u.balance } });
    }

    /// <summary>The draws held on date by now, newest first; release is the draw's time marked as UTC.</summary>
    string history(DateTime date, DateTime now)
    {
        List<object> held = new List<object>();
        for (DateTime draw = date.Date.AddHours(21.75); draw >= date.Date.AddHours(10); draw = draw.AddMinutes(-15))
        {
            if (draw <= now)
            {
                held.Add(new { numbers = numbers(draw), release = draw.ToString("yyyy-MM-ddTHH:mm:ss") + "Z" });
            }
        }
        return JsonSerializer.Serialize(new { data = held });
    }
}
