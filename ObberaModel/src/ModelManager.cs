using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using log4net;
using SydaTia;

namespace Obbera.Model
{
    /// <summary>
    /// Knows about the available models.
    /// </summary>
    public class ModelManager
    {
        /// <summary>
        /// Keyed by concrete type, so each model class has at most one registered instance.
        /// </summary>
        private Dictionary<Type, ModelBase> AllModels;
        private ILog Logger = LogManager.GetLogger(typeof(ModelManager).FullName);

        public ModelManager()
        {
            AllModels = new Dictionary<Type, ModelBase>();
        }

        /// <summary>
        /// Loads all ObberaModel*.dll
        /// look for classes derived from ModelBase and create instances
        /// stores these instances in AllModels
        /// </summary>
        public Dictionary<Type, ModelBase> LoadModels()
        {
            Logger.Debug("entering LoadModels()");
            // Clears the same dictionary returned earlier, so a previously returned reference is
            // emptied and refilled too.
            AllModels.Clear();

            // Get the path to the model assemblies
            FileInfo assemblyInfo = new FileInfo(this.GetType().Assembly.Location);
            DirectoryInfo directoryInfo = new DirectoryInfo(assemblyInfo.DirectoryName);

            // Checking all .dll's in directory for startig "ObberaModel"
            foreach (FileInfo modelAssemblyInfo in directoryInfo.GetFiles("ObberaModel*.dll"))
            {
                // Only files matching ObberaModel*.dll beside this assembly are loaded.
                // Subfolders are not searched.
                Logger.Debug("processing " + modelAssemblyInfo.FullName);
                try
                {
                    // Loading the assembly
                    Assembly assembly = Assembly.LoadFrom(modelAssemblyInfo.FullName);

                    // Load all models in that assembly
                    LoadModelsFromAssembly(assembly);
                }
                catch (Exception e)
                {
                    // A failing assembly, including a failure in GetTypes, is logged and skipped,
                    // and loading continues with the next file.
                    Logger.Info("Problem with this assembly:");
                    Logger.Info(Format.Exception(e));
                }
            }
            Logger.Debug("leaving LoadModels after finding " + AllModels.Count + " models");
            return AllModels;
        }

        /// <summary>
        /// Load all models in the given assembly. All non-abstract classes derived from ModelBase
        /// are created and initialized with their Init method.
        /// </summary>
        /// <param name="assembly"></param>
        private void LoadModelsFromAssembly(Assembly assembly)
        {
            // Look for all types in that assembly
            foreach (Type type in assembly.GetTypes())
            {
                Logger.Debug("processing " + type.ToString());
                // Abstract types cannot be created, so intermediate bases such as ModelIEBase and
                // ModelDevice are never registered.
                if (type.IsAbstract)
                {
                    // Abstract classes will be ignored
                    continue;
                }
                try
                {
                    // Check if any type of that is more specific than any of our wanted model classes
                    for (Type parentType = type.BaseType; parentType != null; parentType = parentType.BaseType)
                    {
                        // Checking only relevant types
                        if (parentType.ToString().StartsWith("System."))
                        {
                            // Walking stops at the first System base, so a type whose direct base
                            // is a System type is never examined.
                            break;
                        }

                        // This method is not to initiate ModelBase etc.
                        if (type.IsSubclassOf(typeof(ModelBase)))
                        {
                            // The check tests type itself, so the decision is made at the first
                            // non-System base. Requires a public parameterless constructor.
                            ModelBase model = (ModelBase)Activator.CreateInstance(type);
                            // A model whose Init returns false is discarded and not added.
                            if (!model.Init()) 
                                break;
                            AllModels.Add(type, model);
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Constructor or Init failures are logged per type, and the remaining types of
                    // the assembly are still processed.
                    Logger.Error("problem at " + type.ToString() + ": ");
                    Logger.Error(Format.Exception(e));
                }
            }
            Logger.Debug("leaving LoadModelsFromAssembly()");
        }
    }
}
