/*
 * Writes address strings one per line to a text file in the user's roaming application data folder
 * and reads them back. Save and load both get the folder from saveDir, which creates it if it is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace PrettyPing.Classes
{
    class Data
    {
        public static void saveAddresses(List<string> fileContents){
            String SaveDir = saveDir();

            saveList(SaveDir, fileContents);

        }

        public static String saveDir()
        {
            String appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String appDataDir = appData + "\\PrettyPing";
            return CreatePrettyFolder(appDataDir);
        }

        private static String CreatePrettyFolder(String appDataDir)
        {
            if(!Directory.Exists(appDataDir)){
                Directory.CreateDirectory(appDataDir);
            }
            return appDataDir;
        }

        private static void saveList(String SaveDir, List<String>addresses)
        {
            String FileName = SaveDir + "\\AddressList.txt";
            // This constructor overwrites any existing file, so each save replaces the whole
            // stored list rather than appending to it.
            StreamWriter sw = new StreamWriter(FileName);

            foreach (String saveAddress in addresses){
                sw.WriteLine(saveAddress);
            }

            sw.Close();
        }

        public static List<String> loadList()
        {
            String SaveDir = saveDir();
            // This name must match the one built in saveList, or loading would read a different
            // file from the one saved.
            String FileName = SaveDir + "\\AddressList.txt";

            List<String> Addresses = new List<String>();

            StreamReader sr = new StreamReader(FileName);

            // Peek returns -1 at end of stream, so the loop stops after the last line and an empty
            // file gives an empty list.
            while (sr.Peek() >= 0)
            {
                Addresses.Add(sr.ReadLine());
            }

            sr.Close();

            return Addresses;
        }
    }
}
