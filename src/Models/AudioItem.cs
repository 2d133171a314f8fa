/*
 * Holds one named speech entry: its id, its text, a lowercase MD5 hex digest of that text, an
 * editable flag and a random GUID string that serves as its key. The digest is recomputed whenever
 * the text is set, and setting id, text or key raises PropertyChanged for bound views.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace GalileoTTSConfig.Models
{
    public class AudioItem : INotifyPropertyChanged
    {
        private string m_id;
        private string m_defaultContent;
        private string m_md5sum;
        private string m_index;
        private bool m_editable;
        public AudioItem(string id, string defaultContent, bool editable = true)
        {
            // Each new item gets a fresh GUID string as its key, so two items with equal id and
            // text still differ by index; the index setter can replace it.
            m_index = Guid.NewGuid().ToString();
            m_id = id;
            m_defaultContent = defaultContent;
            m_md5sum = CreateMD5(defaultContent);
            m_editable = editable;
        }
        public string id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
                OnPropertyChanged("id");
            }
        }
        public string defaultContent
        {
            get
            {
                return m_defaultContent;
            }
            set
            {
                m_defaultContent = value;
                // The digest is refreshed before the notification, so handlers that read md5sum
                // see the value for the new text.
                m_md5sum = CreateMD5(value);
                OnPropertyChanged("defaultContent");
            }
        }
        public string md5sum
        {
            get
            {
                return m_md5sum;
            }
        }
        public bool editable
        {
            get
            {
                return m_editable;
            }
        }
        public string index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
                OnPropertyChanged("index");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first stops a subscriber that detaches between the null check
            // and the call from causing a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // Each of the 16 hash bytes becomes two lowercase hex digits, giving a
                    // 32-character string; a null input throws in GetBytes.
                    sb.Append(hashBytes[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
    
}
