/*
 * Holds the Category objects passed in, keyed by CategoryName, and fills them by reflection.
 * LoadPages empties every category, loads each ObberaPage*.dll in the folder of this assembly,
 * creates every concrete type derived from WeltaVia, initialises it and files it under the page's
 * own CategoryName. ShowCategory then shows a category's first page and Page finds a page by name
 * across all categories. Failures while loading are logged and shown in a message box, and the
 * scan carries on with the next type or file.
 */
using SydaTia;
using Obbera.Model;
using log4net;
using System;
using System.Windows;
using NValidate.Framework;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;


namespace Obbera.Page
{
    /// <summary>
    /// This class loads all Pages/Tabs and shows them on the MainView depending on the selected menu item
    /// </summary>
    public class PageManager        
    {
        private Dictionary<CategoryName, Category> mCategories;
        private CategoryName currentCategory;

        protected Dictionary<CategoryName, Category> Categories
        {
            get { return mCategories; }
        }

        public CategoryName CurrentCategory
        {
            get { return currentCategory; }
            private set { currentCategory = value; }
        }

        //logging
        private ILog Logger = LogManager.GetLogger(typeof(ModelManager).FullName);

        /// <summary>
        /// Keeps the caller's dictionary itself rather than a copy, so categories the caller adds
        /// or removes later are seen here; it starts on the System category.
        /// </summary>
        public PageManager(Dictionary<CategoryName, Category> allCategories)
        {
            Demand.That(allCategories, "allCategories").IsNotNull();

            this.mCategories = allCategories;
            CurrentCategory = CategoryName.System;
        }

        /// <summary>
        /// Clears all categories, then loads every ObberaPage*.dll beside this assembly and adds
        /// each concrete page type it finds.
        /// </summary>
        public void LoadPages(Dictionary<Type, ModelBase> models, Frame frame)
        {
            Demand.That(models, "models").IsNotNull();
            Demand.That(frame, "frame").IsNotNull();
            
            // Clears each category's pages but keeps the dictionary keys, so LoadPages can be
            // called again to reload from scratch.
            ClearCategories();
            
            FileInfo path = new FileInfo(this.GetType().Assembly.Location);
            DirectoryInfo di = new DirectoryInfo(path.DirectoryName);

            foreach (FileInfo file in di.GetFiles("ObberaPage*.dll"))
            {
                Type[] types = null;
                Assembly assembly = Assembly.LoadFrom(file.FullName);
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    // When GetTypes fails, types stays null; the loop below then throws, the outer
                    // catch reports that too, and no page from this file is added.
                    foreach (Exception ex in e.LoaderExceptions)
                    {
                        ShowException(ex);
                    }
                }

                try
                {
                    foreach (Type type in types)
                    {
                        try
                        {
                            // Abstract types are skipped; a concrete type that is not a page
                            // simply never matches in the chain walk below.
                            if (type.IsAbstract)
                                continue;
                            // Walks the whole base chain by full type name, so pages derived
                            // through intermediate classes are found and types from another loaded
                            // copy of WeltaVia still match.
                            Type baseOfBaseClass = type.BaseType;
                            while (baseOfBaseClass != null)
                            {
                                if (baseOfBaseClass.ToString().Equals("Obbera.Page.WeltaVia"))
                                {
                                    InstantiateAndAddPageToCategory(models, frame, type);
                                    break;
                                }
                                baseOfBaseClass = baseOfBaseClass.BaseType;
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowException(ex, type);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Needs a public parameterless constructor on pageType. Localizes and assigns AllModels
        /// before Init so Init can use them; only a page whose IsAbstract is false and whose Init
        /// returns true gets PageManager and NavService and joins a category. A CategoryName
        /// missing from the dictionary throws KeyNotFoundException, which LoadPages catches and
        /// reports for this type.
        /// </summary>
        private void InstantiateAndAddPageToCategory(Dictionary<Type, ModelBase> models, Frame frame, Type pageType)
        {
            Demand.That(models, "models").IsNotNull();
            Demand.That(frame, "frame").IsNotNull();
            Demand.That(pageType, "pageType").IsNotNull();

            WeltaVia p = (WeltaVia)Activator.CreateInstance(pageType);
            p.LocalizeControls();
            p.AllModels = models;

            if (!p.IsAbstract && p.Init())
            {
                p.PageManager = this;
                p.NavService = frame.NavigationService;
                mCategories[p.CategoryName].Add(p);
            }
        }

        private void ClearCategories()
        {
            foreach (Category category in Categories.Values)
                category.Clear();
        }

        /// <summary>
        /// Writes the same text to the log and to a message box, naming the page type that failed.
        /// </summary>
        private void ShowException(Exception ex, Type page)
        {
            Demand.That(ex, "ex").IsNotNull();
            Demand.That(page, "page").IsNotNull();

            Logger.Error("problem at " + page.ToString() + ": ");
            Logger.Error(Format.Exception(ex));

            string msg = string.Format("problem at " + page.ToString() + ": ");
            msg += Format.Exception(ex);
            MessageBox.Show(msg);
        }

        private void ShowException(Exception ex)
        {
            Demand.That(ex, "ex").IsNotNull();

            Logger.Error(Format.Exception(ex));

            MessageBox.Show(Format.Exception(ex), "Exc");
        }
                

        /// <summary>
        /// CurrentCategory changes before the lookup, so a missing key throws with the new category
        /// already recorded.
        /// </summary>
        public void ShowCategory(CategoryName category)
        {
            CurrentCategory = category;
            this.Categories[CurrentCategory].GetFirstPage().Show();
        }


        /// <summary>
        /// Returns the first match in the dictionary's enumeration order, so with the same name in
        /// two categories which one is returned depends on that order; null or empty names are
        /// rejected, and an unknown name logs at Info level and returns null.
        /// </summary>
        public WeltaVia Page(string name)
        {
            Demand.That(name, "name").IsNotNullOrEmpty();

            foreach (Category cat in this.Categories.Values)
            {
                WeltaVia result = cat.Page(name);
                if (result != null)
                {
                    return result;
                }
            }
            Logger.Info("page " + name + " was not found");
            return null;
        }
    }
}
