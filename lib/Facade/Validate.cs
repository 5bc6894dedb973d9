namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using System.Runtime.Serialization;

   /// <summary>
   /// Thrown by a facade that refuses the data it was sent; Errors holds why (one message an
   /// error). It crosses Remoting with its errors.
   /// </summary>
   [Serializable]
   public class Validate : Exception
   {
      public Validate(ArrayList errors)
         : base(String.Join(Environment.NewLine, errors.ToArray()))
      {
         Errors = errors;
      }

      protected Validate(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
         Errors = (ArrayList)info.GetValue("Errors", typeof(ArrayList));
      }

      public ArrayList Errors { get; private set; }

      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         base.GetObjectData(info, context);
         info.AddValue("Errors", Errors);
      }
   }
}
