using System;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Tricotitricota.Settings
{
    /// <summary>
    /// Réglages de l'utilisateur, lus une fois depuis son dossier de données d'application et
    /// écrits par Save à la fermeture de la fenêtre principale.
    /// </summary>
    public class Setting
    {
        private static Setting instance;

        // dernier symbole et dernière couleur
        public string LastSymbol = "";
        public int LastColor = Color.White.ToArgb();

        // mise en page
        public bool Landscape = false;
        public bool Grayscale = false;
        public bool Stretch = false;

        // calculatrice
        public bool CalcModeMeshRank = true;
        public decimal CalcSampleMesh = 15;
        public decimal CalcSampleRank = 10;
        public decimal CalcConvertMesh = 20;
        public decimal CalcConvertRank = 25;

        // fenêtre principale
        public Size WindowSize = new Size(1024, 723);
        public FormWindowState WindowState = FormWindowState.Normal;
        public Point WindowLocation = Point.Empty;
        public int SidebarWidth = 280;

        // fichiers récents
        public List<string> PreviousDocuments = new List<string>();

        /// <summary>
        /// Un fichier absent ou illisible donne les réglages par défaut.
        /// </summary>
        public static Setting Instance
        {
            get
            {
                if (instance == null)
                {
                    try
                    {
                        using (StreamReader reader = new StreamReader(FileName))
                        {
                            instance = (Setting)new XmlSerializer(typeof(Setting)).Deserialize(reader);
                        }
                    }
                    catch
                    {
                        instance = new Setting();
                    }
                }

                return instance;
            }
        }

        private static string FileName
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Tricotitricota"), "settings.xml"); }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));

            using (StreamWriter writer = new StreamWriter(FileName))
            {
                new XmlSerializer(typeof(Setting)).Serialize(writer, this);
            }
        }
    }
}
