namespace AlneNo.SmartBatch.Util
{
   /// <summary>
   /// How AdminHelp.MyHelp opens the help: at a topic, or at the index.
   /// </summary>
   public enum HelpTypes
   {
      Topic,
      Index
   }
}
