using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace VelneRa.Common.Library.Tests;

/// <summary>
/// Starts Debian's pyftpdlib on 127.0.0.1 and a free port, over a temporary folder, and stops that
/// process when the tests end. It runs as `python3 -m pyftpdlib` would, except that each session
/// starts in binary type: FtpWebRequest sends SIZE without a TYPE command, and pyftpdlib, unlike
/// most servers, refuses SIZE in its default ASCII type.
/// </summary>
public sealed class FtpServerFixture : IDisposable
{
	public const string User = "velnera";
	public const string Password = "secret";

	private readonly Process _Server;
	private readonly string _Root = Directory.CreateTempSubdirectory("velnera-ftp").FullName;

	public int Port { get; }

	public FtpServerFixture()
	{
		Port = EchoServer.FreePort();

		const string lBinaryFirst = "import pyftpdlib.__main__ as m, pyftpdlib.handlers as h; "
			+ "h.FTPHandler.on_connect = lambda self: setattr(self, '_current_type', 'i'); m.main()";
		_Server = Process.Start(new ProcessStartInfo("/usr/bin/python3", ["-c", lBinaryFirst, "-i", "127.0.0.1", "-p", Port.ToString(), "-w", "-d", _Root, "-u", User, "-P", Password])
		{
			RedirectStandardError = true,
			RedirectStandardOutput = true,
		})!;
		_Server.BeginErrorReadLine();
		_Server.BeginOutputReadLine();

		for (int lTry = 0; ; lTry++)
		{
			try
			{
				using TcpClient lClient = new("127.0.0.1", Port);
				return;
			}
			catch (SocketException) when (lTry < 100 && !_Server.HasExited)
			{
				Thread.Sleep(100);
			}
		}
	}

	public void Dispose()
	{
		_Server.Kill();
		_Server.WaitForExit();
		Directory.Delete(_Root, true);
	}
}

public class FTPHelperTests(FtpServerFixture aServer) : IClassFixture<FtpServerFixture>
{
	private FTPHelper Helper(string aFolder, string aPassword = FtpServerFixture.Password) =>
		new($"ftp://127.0.0.1:{aServer.Port}/{aFolder}", FtpServerFixture.User, aPassword);

	[Fact]
	public void Folder_Upload_List_Size_And_Delete()
	{
		FTPHelper lFtp = Helper("reports");
		Assert.False(lFtp.DirectoryExists());
		lFtp.CreateDirectory();
		Assert.True(lFtp.DirectoryExists());

		lFtp.InserirArquivo("a.txt", Encoding.UTF8.GetBytes("hello"));
		lFtp.InserirArquivo("relatório.txt", Encoding.UTF8.GetBytes("dados do mês"));
		Assert.Equal(["a.txt", "relatorio.txt"], lFtp.FilesList().Order());
		Assert.Equal(5, lFtp.GetFileSize("a.txt"));
		Assert.Equal(Encoding.UTF8.GetByteCount("dados do mês"), lFtp.GetFileSize("relatorio.txt"));

		Assert.Equal(Encoding.UTF8.GetByteCount("dados do mês"), lFtp.GetFileSize("relatório.txt"));

		lFtp.DeleteFile("a.txt");
		Assert.Equal(["relatorio.txt"], lFtp.FilesList());
		lFtp.DeleteFile("relatório.txt");
		Assert.Empty(lFtp.FilesList());
	}

	[Fact]
	public void A_Wrong_Password_Throws_Instead_Of_Answering_False()
	{
		Assert.Throws<WebException>(() => Helper("reports", "wrong").DirectoryExists());
	}
}
