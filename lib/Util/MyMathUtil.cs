namespace AlneNo.SmartBatch.Util
{
   public static class MyMathUtil
   {
      /// <summary>
      /// 2 to the power n: the value of bit n in a bit mask.
      /// </summary>
      public static int Exp(int n)
      {
         return 1 << n;
      }
   }
}
