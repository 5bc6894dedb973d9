/*
 * Declares remote action kinds and the operations each node type supplies for filling, refreshing
 * and editing its tree, list, menus and toolbar.
 */
using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin
{
    public enum RemoteAction
    {
        Add
    ,
        Update
    ,
        Delete
    }
    public interface INode
    {
        string DisplayName { get; }
        string AppName { get; set; }

        void InitialNode();
        void FillList(string appName);
        void FillTv();
        void FillTvMenu();
        void FillLvMenu();
        void FillToolBar();
        void RefreshTv();
        void RefreshList();
        void DeleteTvNode();
        void DeleteListNode();
        void AddTvNode();
        void AddListNode();

        int GetHelpContextId();
        void CreateReport();
        void UpdateToolBar();
        void UpdateToolBarLv();
        /// <summary>
        /// addNew chooses between the form for a new item and one for an existing item.
        /// </summary>
        void ShowForm(bool addNew);
    }
}
