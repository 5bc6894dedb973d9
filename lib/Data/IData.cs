namespace AlneNo.SmartBatch.Data
{
   /// <summary>
   /// An object that the client and its server exchange: a data class of this namespace.
   /// </summary>
   public interface IData
   {
   }
}
