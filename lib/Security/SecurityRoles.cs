namespace AlneNo.SmartBatch.Security
{
   /// <summary>
   /// The fixed security roles. The program shows each by its name's app settings
   /// "&lt;name&gt;Role" (display name) and "&lt;name&gt;RoleDef" (description).
   /// </summary>
   public enum SecurityRoles
   {
      Administrator,
      Operator,
      Viewer,
      /// <summary>Uses only the objects and files granted to the user (User Object Access).</summary>
      EndUser
   }
}
