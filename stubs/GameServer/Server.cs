// Stand-in of the game's servers: one HttpListener on 127.0.0.1 that answers LoginService and
// PlayerService (SOAP 1.1), serves the download folder under /cdn/ and /outside/ and the players'
// profile pictures under /<FBID>/picture.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
	public class Server
	{
		readonly string downloadRoot;
		readonly Game game;
		readonly Services services;
		HttpListener listener;
		Thread acceptThread;
		int port;

		public Server(string downloadRoot)
		{
			this.downloadRoot = Path.GetFullPath(downloadRoot);
			game = new Game(delegate(int id) { return Resolve(this.downloadRoot, "Android/Song/cw" + id + ".assetbundle") != null; });
			services = new Services(this, game);
		}

		/// <summary>"http://127.0.0.1:&lt;port&gt;/"</summary>
		public string BaseUrl
		{
			get { return "http://127.0.0.1:" + port + "/"; }
		}

		public int Port
		{
			get { return port; }
		}

		/// <summary>The state; lock on it while reading it from another thread.</summary>
		public Game Game
		{
			get { return game; }
		}

		/// <summary>The player of a sign-in account, or null (no player created yet).</summary>
		public Player FindPlayer(string account)
		{
			lock (game)
			{
				return game.FindPlayer(account);
			}
		}

		/// <summary>Starts listening; port 0 takes a free port.</summary>
		public void Start(int port)
		{
			if (listener != null)
			{
				throw new InvalidOperationException("The server is already started.");
			}
			for (int attempt = 0; ; attempt++)
			{
				int p = port != 0 ? port : FreePort();
				HttpListener l = new HttpListener();
				l.Prefixes.Add("http://127.0.0.1:" + p + "/");
				try
				{
					l.Start();
				}
				catch (Exception)
				{
					l.Close();
					if (port != 0 || attempt >= 10)
					{
						throw;
					}
					continue;
				}
				this.port = p;
				listener = l;
				break;
			}
			acceptThread = new Thread(AcceptLoop);
			acceptThread.IsBackground = true;
			acceptThread.Name = "GameServer";
			acceptThread.Start();
		}

		public void Stop()
		{
			HttpListener l = listener;
			listener = null;
			if (l != null)
			{
				try
				{
					l.Stop();
					l.Close();
				}
				catch (Exception)
				{
				}
			}
			if (acceptThread != null)
			{
				acceptThread.Join(2000);
				acceptThread = null;
			}
		}

		static int FreePort()
		{
			TcpListener t = new TcpListener(IPAddress.Loopback, 0);
			t.Start();
			int p = ((IPEndPoint)t.LocalEndpoint).Port;
			t.Stop();
			return p;
		}

		void AcceptLoop()
		{
			HttpListener l = listener;
			while (l != null && l.IsListening)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = l.GetContext();
				}
				catch (Exception)
				{
					break;
				}
				ThreadPool.QueueUserWorkItem(delegate(object o) { Handle((HttpListenerContext)o); }, ctx);
			}
		}

		void Handle(HttpListenerContext ctx)
		{
			try
			{
				HttpListenerRequest req = ctx.Request;
				string path = req.Url.AbsolutePath;
				if (req.HttpMethod == "POST" && path.EndsWith("LoginService.asmx", StringComparison.OrdinalIgnoreCase))
				{
					Soap(ctx, Services.LoginNs, false);
				}
				else if (req.HttpMethod == "POST" && path.EndsWith("/PlayerService.asmx", StringComparison.OrdinalIgnoreCase))
				{
					Soap(ctx, Services.PlayerNs, true);
				}
				else if ((req.HttpMethod == "GET" || req.HttpMethod == "HEAD") && (path.StartsWith("/cdn/") || path.StartsWith("/outside/")))
				{
					Download(ctx, path.Substring(path.IndexOf('/', 1) + 1));
				}
				else if ((req.HttpMethod == "GET" || req.HttpMethod == "HEAD") && path.EndsWith("/picture"))
				{
					Picture(ctx, path.Substring(1, path.Length - "/picture".Length - 1));
				}
				else
				{
					Send(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
				}
			}
			catch (Exception e)
			{
				try
				{
					Send(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message));
				}
				catch (Exception)
				{
				}
			}
		}

		void Soap(HttpListenerContext ctx, string ns, bool player)
		{
			string reply;
			int status = 200;
			try
			{
				SoapCall call = SoapCall.Parse(ctx.Request.InputStream, ctx.Request.Headers["SOAPAction"]);
				string result = player ? services.PlayerService(call) : services.LoginService(call);
				reply = SoapCall.Reply(ns, call.Op, result);
			}
			catch (ServiceFault f)
			{
				status = 500;
				reply = SoapCall.Fault(f.Number == -1 ? "Client" : "Server", f.Number, f.Message, "GameServer");
			}
			catch (Exception e)
			{
				status = 500;
				reply = SoapCall.Fault("Server", -1, "Server error: " + e.Message, "GameServer");
			}
			Send(ctx, status, "text/xml; charset=utf-8", new UTF8Encoding(false).GetBytes(reply));
		}

		// ---- download host

		/// <summary>A plain file as it is; a folder named *.assetbundle as a zip of its files.</summary>
		void Download(HttpListenerContext ctx, string relative)
		{
			string found = Resolve(downloadRoot, relative);
			if (found != null && File.Exists(found))
			{
				Send(ctx, 200, found.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? "text/plain" : "application/octet-stream", File.ReadAllBytes(found));
			}
			else if (found != null && IsBundleFolder(found))
			{
				Send(ctx, 200, "application/zip", Zip(found));
			}
			else
			{
				Send(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
			}
		}

		// ---- profile pictures (the host that FaceLoader names): "/<FBID>/picture"

		/// <summary>The picture of a Facebook id that a player has; 404 for any other.</summary>
		void Picture(HttpListenerContext ctx, string fbid)
		{
			long id;
			bool known;
			lock (game)
			{
				known = long.TryParse(fbid, out id) && game.HasFacebookId(id);
			}
			if (known)
			{
				Send(ctx, 200, "image/png", File.ReadAllBytes(Path.Combine(downloadRoot, "Face/picture.png")));
			}
			else
			{
				Send(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
			}
		}

		static bool IsBundleFolder(string path)
		{
			return Directory.Exists(path) && Path.GetFileName(path).TrimEnd('+').EndsWith(".assetbundle", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Finds a path under root segment by segment, ignoring case; null when missing.</summary>
		public static string Resolve(string root, string relative)
		{
			string cur = root;
			foreach (string raw in relative.Split('/'))
			{
				if (raw.Length == 0)
				{
					continue;
				}
				string seg = Uri.UnescapeDataString(raw);
				if (seg == "." || seg == ".." || seg.IndexOfAny(new char[] { '/', '\\' }) >= 0 || !Directory.Exists(cur))
				{
					return null;
				}
				string exact = Path.Combine(cur, seg);
				if (File.Exists(exact) || Directory.Exists(exact))
				{
					cur = exact;
					continue;
				}
				string match = null;
				foreach (string e in Directory.GetFileSystemEntries(cur))
				{
					if (string.Equals(Path.GetFileName(e), seg, StringComparison.OrdinalIgnoreCase))
					{
						match = e;
						break;
					}
				}
				if (match == null)
				{
					return null;
				}
				cur = match;
			}
			return cur == root ? null : cur;
		}

		/// <summary>The folder's files (not dot files, not subfolders) as zip entries named by file name.</summary>
		static byte[] Zip(string folder)
		{
			string[] files = Directory.GetFiles(folder);
			Array.Sort(files, StringComparer.Ordinal);
			MemoryStream ms = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
			{
				foreach (string f in files)
				{
					string name = Path.GetFileName(f);
					if (name.StartsWith("."))
					{
						continue;
					}
					ZipArchiveEntry entry = zip.CreateEntry(name);
					using (Stream to = entry.Open())
					{
						byte[] data = File.ReadAllBytes(f);
						to.Write(data, 0, data.Length);
					}
				}
			}
			return ms.ToArray();
		}

		static void Send(HttpListenerContext ctx, int status, string contentType, byte[] body)
		{
			HttpListenerResponse res = ctx.Response;
			res.StatusCode = status;
			res.ContentType = contentType;
			res.ContentLength64 = body.Length;
			// Each reply closes its connection, so no client keeps one open to a server that is stopped and
			// started again (as a test does for a server that is away).
			res.KeepAlive = false;
			if (ctx.Request.HttpMethod != "HEAD")
			{
				res.OutputStream.Write(body, 0, body.Length);
			}
			res.OutputStream.Close();
			res.Close();
		}
	}
}
