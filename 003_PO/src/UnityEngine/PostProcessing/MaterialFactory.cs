/*
 * Keeps one Material per shader name, building it on first request from the shader that
 * PO.ShaderContainer.find returns, and throwing when no shader is found; Dispose destroys every
 * cached material and empties the cache.
 */
namespace UnityEngine.PostProcessing
{
    using System;
    using System.Collections.Generic;

    public sealed class MaterialFactory : IDisposable
    {
        private Dictionary<string, Material> m_Materials;

        public MaterialFactory()
        {
            m_Materials = new Dictionary<string, Material>();
        }

        public Material Get(string shaderName)
        {
            Material material;

            if (!m_Materials.TryGetValue(shaderName, out material))
            {
                var shader = PO.ShaderContainer.find(shaderName);

                if(shader == null)
                    throw new ArgumentException(string.Format("Shader not found ({0})", shaderName));

                material = new Material(shader)
                {
                    name = string.Format("PostFX - {0}", shaderName.Substring(shaderName.LastIndexOf("/") + 1)),
                    hideFlags = HideFlags.DontSave
                };

                m_Materials.Add(shaderName, material);
            }

            return material;
        }

        public void Dispose()
        {
            var enumerator = m_Materials.GetEnumerator();

            while (enumerator.MoveNext())
                GraphicsUtils.Destroy(enumerator.Current.Value);
                
            // Clearing keeps Get from returning destroyed materials; later requests rebuild them.
            m_Materials.Clear();
        }
    }
}
