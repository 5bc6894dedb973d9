// Stand-in for the server's plain facades over one kind of object: the base that keeps the
// objects the client sends in the store, keyed by application name + name, and answers from it.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   public abstract class KeyedFacade<T> : FacadeBase, IFacade where T : class, IData
   {
      protected static SortedList Table
      {
         get { return Store.Table(typeof(T)); }
      }

      protected abstract string AppOf(T data);

      protected abstract string NameOf(T data);

      /// <summary>The name the object is stored under before an Update (renames change it).</summary>
      protected virtual string OldNameOf(T data)
      {
         return NameOf(data);
      }

      /// <summary>Called with each object about to be stored by Add or Update.</summary>
      protected virtual void Storing(T data)
      {
      }

      public virtual SortedList Items(string appName)
      {
         lock (Store.Sync)
         {
            SortedList list = new SortedList();
            foreach (DictionaryEntry de in Table)
            {
               if (AppOf((T)de.Value) == appName)
               {
                  list.Add(de.Key, de.Value);
               }
            }
            return list;
         }
      }

      public virtual IData Item(string appName, string name)
      {
         lock (Store.Sync)
         {
            return (IData)Table[appName + name];
         }
      }

      public void Add(IData data)
      {
         T d = (T)data;
         lock (Store.Sync)
         {
            if (Table.ContainsKey(AppOf(d) + NameOf(d)))
            {
               throw new Validate(new ArrayList { TypeName + " " + NameOf(d) + " already exists." });
            }
            Storing(d);
            Table.Add(AppOf(d) + NameOf(d), d);
            Audited(90, d, "added");
         }
      }

      public void Update(IData data)
      {
         T d = (T)data;
         lock (Store.Sync)
         {
            Table.Remove(AppOf(d) + OldNameOf(d));
            Storing(d);
            Table[AppOf(d) + NameOf(d)] = d;
            Audited(92, d, "changed");
         }
      }

      public void Delete(IData data)
      {
         T d = (T)data;
         lock (Store.Sync)
         {
            Table.Remove(AppOf(d) + NameOf(d));
            Audited(91, d, "deleted");
         }
      }

      private static string TypeName
      {
         get { return typeof(T).Name.Replace("Data", String.Empty); }
      }

      // Audit events: 90 add, 91 delete, 92 change.
      private void Audited(int eventCode, T data, string what)
      {
         Store.Log(AppOf(data), Store.Audit, NameOf(data), null, NameOf(data), eventCode, TypeName + " " + NameOf(data) + " " + what, Store.Stamp(data));
      }
   }
}
