/*
 * Drives UnitManageClient and UnitLookupClient over the loopback against a UnitStandInServer that
 * each test instance starts in its own temporary folder, and that Dispose stops before deleting
 * the folder. xUnit makes a new instance for every test, so no two tests share a server or a
 * folder. The tests cover putting, getting, listing and deleting files, both from memory and from
 * host files; a request after a pause longer than the unit's idle limit; failed sign-ins and a
 * retry; Disconnect during a pending asynchronous sign-in; lookup and confirm; and an add-in
 * installed and uninstalled through the business layer.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GalleRex.MESInterfaceUnit;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using Microsoft.Win32;
using UnitStandIn;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The unit client (009) against the unit stand-in, started on 127.0.0.1 with free ports.
    /// </summary>
    public class UnitManageClientTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format (32 hex digits) makes the folder name unique, so test instances
        /// never share files.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "UnitManageClientTests-" + Guid.NewGuid().ToString("N"));
        private readonly UnitStandInServer m_Unit;

        public UnitManageClientTests()
        {
            // Port 0 lets the system choose free ports; the tests read m_Unit.Port and LookupPort
            // back after Start, so they rely on Start filling in the chosen ports.
            m_Unit = new UnitStandInServer { Port = 0, LookupPort = 0, Folder = m_Folder };
            m_Unit.Start();
        }

        public void Dispose()
        {
            // The server is disposed before the folder is deleted, so it no longer uses the folder
            // when Directory.Delete removes it.
            m_Unit.Dispose();
            Directory.Delete(m_Folder, true);
        }

        private UnitManageClient NewClient(int port)
        {
            // ConnectTimeout and Timeout of 10000 ms each bound how long a test can hang on a
            // stalled connection or request.
            return new UnitManageClient(UnitConnectType.NETWORK, IPAddress.Loopback) { Port = port, ConnectTimeout = 10000, Timeout = 10000 };
        }

        [Fact]
        public void FilesPutToTheUnitComeBackListedAndAreDeleted()
        {
            // 10000 bytes take several packets each way.
            byte[] data = Enumerable.Range(0, 10000).Select(i => (byte)(i * 7)).ToArray();
            string hostFile = Path.Combine(m_Folder, "host.bin");
            // The host file holds the same bytes reversed: different content, same 10000-byte
            // length, which the file list check below relies on.
            File.WriteAllBytes(hostFile, Enumerable.Reverse(data).ToArray());

            using (UnitManageClient client = NewClient(m_Unit.Port))
            {
                client.Connect(m_Unit.UserName, m_Unit.Password);

                // PutFile from memory returns the byte count sent, and GetFile then has to return
                // the same bytes.
                Assert.Equal(data.Length, client.PutFile("/PRJ/project.bin", data, data.Length, true, true));
                Assert.Equal(data, client.GetFile("/PRJ/project.bin", true));

                client.PutFile("/PRJ/addin.bin", hostFile, true, false);
                string copy = Path.Combine(m_Folder, "copy.bin");
                // The second file is fetched into a host file; GetFile returns the count written,
                // which must match the reversed host file byte for byte.
                Assert.Equal(data.Length, client.GetFile(copy, "/PRJ/addin.bin", false));
                Assert.Equal(File.ReadAllBytes(hostFile), File.ReadAllBytes(copy));

                UnitFileInfo[] list = client.GetFileList("/PRJ", true);
                // Names are sorted before comparing, so the order in which the unit lists them
                // does not matter.
                Assert.Equal(new[] { "addin.bin", "project.bin" }, list.Select(f => f.Name).OrderBy(n => n));
                Assert.All(list, f => Assert.Equal(data.Length, f.Length));

                client.DeleteFile("/PRJ/project.bin", true);
                // After the delete, a get fails with UNIT_FILE_NOT_FOUND and only addin.bin
                // remains listed.
                UnitManageClientException e = Assert.Throws<UnitManageClientException>(() => client.GetFile("/PRJ/project.bin", true));
                Assert.Equal(UnitManageClientError.UNIT_FILE_NOT_FOUND, e.ErrorCode);
                Assert.Single(client.GetFileList("/PRJ", true));
            }
        }

        [Fact]
        public void RequestsAreAnsweredAlsoAfterAPauseLongerThanTheUnitWaits()
        {
            // The unit drops a session that is silent for 3 s; the client's keep-alive holds it.
            m_Unit.IdleTimeout = 3000;
            using (UnitManageClient client = NewClient(m_Unit.Port))
            {
                client.Connect(m_Unit.UserName, m_Unit.Password);
                byte[] response = new byte[4096];
                int size;

                // ExecRequest returns 0 on success and reports the response length in size; 48
                // bytes are expected for this request.
                Assert.Equal(0, client.ExecRequest(4609, new byte[16], 16, response, out size));
                Assert.Equal(48, size);

                // 4500 ms is 1.5 s longer than the 3000 ms limit, so the next request succeeds
                // only if the session was kept alive during the pause.
                Thread.Sleep(4500);
                Assert.Equal(0, client.ExecRequest(4610, new byte[16], 16, response, out size));
                Assert.Equal(40, size);
            }
        }

        [Fact]
        public void SignInWithAWrongPasswordOrToAClosedPortFails()
        {
            UnitManageClient client = NewClient(m_Unit.Port);
            // The failed sign-in must be reported as INVALID_PASSWORD, not as a connection fault.
            UnitManageClientException e = Assert.Throws<UnitManageClientException>(() => client.Connect(m_Unit.UserName, "wrong"));
            Assert.Equal(UnitManageClientError.INVALID_PASSWORD, e.ErrorCode);

            // A failed sign-in leaves the client free to try again.
            client.Connect(m_Unit.UserName, m_Unit.Password);
            client.Disconnect();

            // Binding port 0 and stopping at once gives a port that was free a moment ago and has
            // no listener, so connecting to it is refused.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int closedPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            e = Assert.Throws<UnitManageClientException>(() => NewClient(closedPort).Connect(m_Unit.UserName, m_Unit.Password));
            Assert.Equal(UnitManageClientError.CONNECT_REFUSED, e.ErrorCode);
        }

        [Fact]
        public void DisconnectDuringASignInThatFailsEndsWithoutError()
        {
            // A unit that takes the connection and never answers: the sign-in fails after AsyncTimeout.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            UnitManageClient client = NewClient(((IPEndPoint)silent.LocalEndpoint).Port);
            // 2000 ms bounds the asynchronous sign-in, which this silent listener never answers.
            client.AsyncTimeout = 2000;
            // An empty handler is attached so the completion event has a subscriber when the
            // sign-in ends.
            client.ConnectCompleted += (sender, isError, isCanceled, e) => { };
            client.ConnectAsync(m_Unit.UserName, m_Unit.Password, null);
            // AcceptTcpClient blocks until the client's connection arrives, so Disconnect runs
            // while the sign-in is still pending; the test passes if nothing throws.
            using (TcpClient accepted = silent.AcceptTcpClient())
            {
                client.Disconnect();
            }
            silent.Stop();
        }

        [Fact]
        public void LookupAt127FindsTheUnitAndConfirmsIt()
        {
            // The variable named by TARGET_ADDRESS_VARIABLE aims the lookup at the loopback; it is
            // process-wide and stays set after the test.
            Environment.SetEnvironmentVariable(UnitLookupClient.TARGET_ADDRESS_VARIABLE, "127.0.0.1");
            using (UnitLookupClient lookup = new UnitLookupClient { Port = m_Unit.LookupPort, LookupTimeout = 1000 })
            {
                lookup.Open();
                // Exactly one unit must answer within the 1000 ms LookupTimeout, and its address
                // and MAC address must match the server's.
                UnitLookupInfo unit = Assert.Single(lookup.Lookup());
                Assert.Equal(IPAddress.Loopback, unit.IPAddress);
                Assert.Equal(m_Unit.MacAddress, unit.MacAddr);

                // Confirm on the found unit has to complete without an exception.
                lookup.Confirm(unit);
            }
        }

        [Fact]
        public void AddinInstalledOnTheUnitIsListedUntilItIsUninstalled()
        {
            // The program's start, and a unit on the tool's port entered as the project's unit.
            TestSetup.StartWithNewProject();
            DataSet ds, es;
            TestSetup.EnterUnitAddress();

            // An add-in package as the Manage page unpacks it: NNN/driver.out and NNN/version.txt,
            // and its sub folder, here with the add-in's config.
            string package = Path.Combine(m_Folder, "package");
            // Folder 007 carries the add-in's number 7, matching rallevikID in config.xml and the
            // id passed to Install.
            Directory.CreateDirectory(Path.Combine(package, "007"));
            Directory.CreateDirectory(Path.Combine(package, "sub"));
            File.WriteAllText(Path.Combine(package, "007", "driver.out"), "driver");
            File.WriteAllText(Path.Combine(package, "007", "version.txt"), "1");
            File.WriteAllText(Path.Combine(package, "sub", "config.xml"),
                "<AddinContextInfo><rallevikID>7</rallevikID><swVer>3</swVer><kindNameEN>Addin 7</kindNameEN></AddinContextInfo>");

            // Port is left at its default here, unlike the class's server; only LookupPort is
            // chosen by the system.
            using (UnitStandInServer unit = new UnitStandInServer { LookupPort = 0, Folder = Path.Combine(m_Folder, "unit") })
            {
                unit.Start();
                byte overLimit;
                // Install(1, 7, package) installs add-in 7 from the package folder on the unit
                // entered as unit 1.
                Assert.True(OptionDriverIF.Install(1, 7, package, out es));
                Assert.True(OptionDriverIF.GetInformation(1, out ds, out overLimit, out es));
                // Exactly one add-in row, with ID 7, LICENSE_STATE 0, and the product name taken
                // from kindNameEN in config.xml.
                DataRow addin = Assert.Single(ds.Tables["RALLEVIK_INFO"].AsEnumerable());
                Assert.Equal(7, Convert.ToInt32(addin["RALLEVIK_ID"]));
                Assert.Equal(0, Convert.ToInt32(addin["LICENSE_STATE"]));
                Assert.Equal("Addin 7", addin["PRODUCT_NAME"]);

                Assert.True(OptionDriverIF.Uninstall(1, 7, out es));
                Assert.True(OptionDriverIF.GetInformation(1, out ds, out overLimit, out es));
                Assert.Empty(ds.Tables["RALLEVIK_INFO"].Rows);
                // A second uninstall of the same add-in fails, because the first one already
                // removed it.
                Assert.False(OptionDriverIF.Uninstall(1, 7, out es));
            }
            // Called after the inner server is disposed; its result is not checked.
            UnitDiagnosisFormIF.Cancel();
        }
    }
}
