// Stand-in for DevExpress.Utils.ImageCollection (DevExpress WinForms): a list of images with keys, filled from image
// resources of registered assemblies; a resource whose assembly is not present leaves its place empty.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace DevExpress.Utils
{
    /// <summary>
    /// The images a designer stored in a form's resources.
    /// </summary>
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollectionImages : List<Image>
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }

        public Image this[string key]
        {
            get
            {
                foreach (KeyValuePair<int, string> pair in keys)
                {
                    if (pair.Value == key && pair.Key < Count)
                    {
                        return this[pair.Key];
                    }
                }

                return null;
            }
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly List<Assembly> assemblies = new List<Assembly>();

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageCollectionStreamer ImageStream { get; set; }

        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        /// <summary>
        /// The assemblies (by full name) whose image resources InsertImage reads; those not present are left out.
        /// </summary>
        public void RegisterAssemblies(string[] assemblyNames)
        {
            foreach (string name in assemblyNames)
            {
                try
                {
                    assemblies.Add(Assembly.Load(name));
                }
                catch (IOException)
                {
                }
                catch (BadImageFormatException)
                {
                }
            }
        }

        /// <summary>
        /// Puts the image resource of the given registered assembly (numbered from 1) at the index; without it the
        /// collection stays as it was.
        /// </summary>
        public void InsertImage(int assemblyNumber, string key, string resourceName, int index)
        {
            if (assemblyNumber < 1 || assemblyNumber > assemblies.Count)
            {
                return;
            }

            using (Stream stream = assemblies[assemblyNumber - 1].GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return;
                }

                Images.Insert(Math.Min(index, Images.Count), new Bitmap(Image.FromStream(stream)));
                Images.SetKeyName(Math.Min(index, Images.Count - 1), key);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
