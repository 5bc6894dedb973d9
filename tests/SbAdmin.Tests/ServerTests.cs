namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.Collections;
   using System.Net;
   using System.Net.Sockets;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Xunit;

   public class ServerTests
   {
      [Fact]
      public void JobAddedThroughRemoteRequestIsReadBackWithItems()
      {
         TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
         listener.Start();
         int port = ((IPEndPoint)listener.LocalEndpoint).Port;
         listener.Stop();
         Program.Start(port);

         IFacade jobs = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString(), "localhost", port.ToString());
         jobs.Add(new JobData { AppName = "Default", Name = "Nightly", Description = "Nightly load", ModUser = "tester" });
         SortedList items = jobs.Items("Default");

         JobData job = (JobData)items["DefaultNightly"];
         Assert.Equal(1, items.Count);
         Assert.Equal("Nightly load", job.Description);
         Assert.Equal("tester", job.ModUser);
      }
   }
}
