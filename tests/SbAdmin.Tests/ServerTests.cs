/*
 * Starts the test server, reaches the Jobs facade through RemoteRequest on localhost at the
 * server's port, adds a job, and reads the Default application's items back.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.Collections;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Xunit;

   public class ServerTests
   {
      [Fact]
      public void JobAddedThroughRemoteRequestIsReadBackWithItems()
      {
         TestServer.Start();

         IFacade jobs = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString(), "localhost", TestServer.Port.ToString());
         jobs.Add(new JobData { AppName = "Default", Name = "Nightly", Description = "Nightly load", ModUser = "tester" });
         SortedList items = jobs.Items("Default");

         // The items are keyed by AppName followed directly by Name.
         JobData job = (JobData)items["DefaultNightly"];
         Assert.Equal("Nightly load", job.Description);
         Assert.Equal("tester", job.ModUser);
      }
   }
}
