/*
 * Saves and restores the arrangement of a DockingManager's panes as XML through
 * XmlLayoutSerializer. Each layout id gets two files in a per-user folder: an origin file with the
 * layout as first built in code, and a current file with the user's saved arrangement.
 * LoadLayout(false) records the origin and then applies any saved current file. LoadLayout(true)
 * reapplies the origin and discards the saved file. SaveLayout writes the current file, and after
 * each load the panes with content become the items of an optional menu control.
 */
using System;
using System.Linq;
using System.IO;
using Alnonex.Framework.Utility;
using ZALRIREN.Framework.Utility;
using System.Windows.Controls;
using Alnonex.AvalonDock;
using Alnonex.AvalonDock.Layout;
using System.Collections.ObjectModel;
using Alnonex.AvalonDock.Layout.Serialization;
using System.Windows;
using Alnonex.Framework.Utility.Wpf;


namespace ZALRIREN.Framework.BaseControls
{
    /// <summary>
    /// 布局管理工具（解锁、锁定、加载布局、重置布局）
    /// </summary>
    public sealed class LayoutManager
    {
        private const string LAYOUT_DIR = "UserData";
        /// <summary>
        /// 布局容器
        /// </summary>
        private DockingManager _manager;
        /// <summary>
        /// 初始构建布局路径
        /// </summary>
        private string _originPath;
        /// <summary>
        /// 当前布局路径
        /// </summary>
        private string _currentPath;
        /// <summary>
        /// 菜单
        /// </summary>
        private ItemsControl _control;

        private XmlLayoutSerializer serializer;

        private ObservableCollection<LayoutAnchorable> dataSource = new ObservableCollection<LayoutAnchorable>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="id"></param>
        public LayoutManager(DockingManager manager, String id, string user, ItemsControl control = null)
        {
            _manager = manager;

            //布局文件夹存储路径
            string layoutPath = string.Format("{0}\\{1}\\{2}\\{3}", PathConstants.RootPath.TrimEnd('\\'), LAYOUT_DIR, user, "PluginLayout");
            string userPath = string.Format("{0}\\{1}\\{2}", PathConstants.RootPath.TrimEnd('\\'), LAYOUT_DIR, user);
            //存储路径
            if (!Directory.Exists(layoutPath))
            {
                new DirectoryInfo(layoutPath).Create();
            }

            // Any .cfg files lying directly in the user folder are moved into PluginLayout, so the
            // layout paths built below can find them.
            moveFiles(userPath, layoutPath);

            // For id "Main" this gives ...\PluginLayout\Main_origin.cfg and ...\Main_current.cfg,
            // so each id owns its own pair of files.
            _originPath = string.Format("{0}\\{1}_origin.cfg", layoutPath, id);
            _currentPath = string.Format("{0}\\{1}_current.cfg", layoutPath, id);
            _control = control;

            serializer = new XmlLayoutSerializer(_manager);
        }

        private static void moveFiles(string srcFolder, string destFolder)
        {
            DirectoryInfo dir = new DirectoryInfo(srcFolder);

            foreach (var file in dir.GetFiles())
            {
                if (file.Extension == ".cfg")
                {
                    // FileInfo.MoveTo throws if a file with the same name already exists in
                    // destFolder, and that exception ends the constructor.
                    file.MoveTo(Path.Combine(destFolder, file.Name));
                }
            }
        }

        private void InitializeItems()
        {
            if (_control != null)
            {
                dataSource.Clear();
                foreach (LayoutAnchorable item in _manager.Layout.Descendents().OfType<LayoutAnchorable>())
                {
                    // Anchorables without content are skipped, so the menu lists only panes that
                    // have something to show.
                    if (item.Content != null)
                    {
                        dataSource.Add(item);
                    }
                }
                _control.ItemsSource = dataSource;
            }
        }

        /// <summary>
        /// 加载指定界面布局
        /// </summary>
        /// <param name="bReload">是否重定义布局</param>
        public void LoadLayoutNotJudgePermission(bool bReload = true)
        {
            if (serializer == null)
            {
                serializer = new XmlLayoutSerializer(_manager);
            }
            ReSaveXml();
            // true restores the origin layout and deletes the user's saved one. false first
            // overwrites the origin file with the layout the manager holds now, then applies the
            // saved current file if there is one.
            if (bReload)
            {
                if (File.Exists(_originPath))
                {
                    using (StreamReader stream = new StreamReader(_originPath))
                    {
                        LoadStream(stream, serializer, false);
                    }
                    File.Delete(_currentPath);
                }
            }
            else
            {
                // This runs before any saved layout is loaded, so the origin file captures the
                // layout as built in code, which a later reset returns to.
                using (StreamWriter stream = new StreamWriter(_originPath))
                {
                    serializer.Serialize(stream);
                }

                if (File.Exists(_currentPath))
                {
                    using (StreamReader stream = new StreamReader(_currentPath))
                    {
                        LoadStream(stream, serializer, false);
                    }
                }
            }

            InitializeItems();
        }

        /// <summary>
        /// 加载指定界面布局
        /// </summary>
        /// <param name="bReload">是否重定义布局</param>
        public void LoadLayout(bool bReload = true)
        {
            if (serializer == null)
            {
                serializer = new XmlLayoutSerializer(_manager);
            }
            ReSaveXml();
            if (bReload)
            {
                if (File.Exists(_originPath))
                {
                    using (StreamReader stream = new StreamReader(_originPath))
                    {
                        LoadStream(stream, serializer, true);
                    }
                    // Deleting the saved file keeps a later LoadLayout(false) from bringing the
                    // old arrangement back; File.Delete does nothing if the file is absent.
                    File.Delete(_currentPath);
                }
            }
            else
            {
                using (StreamWriter stream = new StreamWriter(_originPath))
                {
                    serializer.Serialize(stream);
                }

                if (File.Exists(_currentPath))
                {
                    using (StreamReader stream = new StreamReader(_currentPath))
                    {
                        LoadStream(stream, serializer, true);
                    }
                }
            }

            InitializeItems();
        }

        #region 变更权限补充

        private void LoadStream(StreamReader stream, XmlLayoutSerializer serializer, bool judgePermission = true)
        {
            serializer.Deserialize(stream);
        }

        private void ReSaveXml()
        {
            
        }

        #endregion
        /// <summary>
        /// 保存布局
        /// </summary>
        public void SaveLayout()
        {
            // Replaces the current file with the manager's layout; the next LoadLayout(false)
            // applies it.
            XmlLayoutSerializer serializer = new XmlLayoutSerializer(_manager);
            using (StreamWriter stream = new StreamWriter(_currentPath))
            {
                serializer.Serialize(stream);
            }
            ReSaveXml();
        }
    }
}
