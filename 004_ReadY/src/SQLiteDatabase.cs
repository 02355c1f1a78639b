/*
 * Runs SQL against a SQLite file named by path. Each method opens its own connection from the
 * stored connection string, runs one command and disposes everything before returning, so no
 * connection is held between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace ReadY
{
    /// <summary>
    /// ready.s3db veritabanina erisim (System.Data.SQLite)
    /// </summary>
    public class SQLiteDatabase
    {
        private string dbConnection;

        public SQLiteDatabase(string inputFile)
        {
            // Only the connection string is built here; the file is opened when a method runs.
            dbConnection = String.Format("Data Source={0}", inputFile);
        }

        /// <summary>
        /// Sorgu sonucunu tablo olarak dondurur (kolon tipleri tanimli tiplerden gelir)
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection cnn = new SQLiteConnection(dbConnection))
            {
                cnn.Open();
                using (SQLiteCommand mycommand = new SQLiteCommand(sql, cnn))
                using (SQLiteDataReader reader = mycommand.ExecuteReader())
                {
                    // Load reads every row from the reader before the connection is disposed, so
                    // the table stays usable afterwards.
                    dt.Load(reader);
                }
            }
            return dt;
        }

        /// <summary>
        /// Insert/update/delete calistirir, etkilenen satir sayisini dondurur
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            using (SQLiteConnection cnn = new SQLiteConnection(dbConnection))
            {
                cnn.Open();
                using (SQLiteCommand mycommand = new SQLiteCommand(sql, cnn))
                {
                    // Returning inside the using blocks disposes the command and connection after
                    // the count has been taken.
                    return mycommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Verilen tabloya kolon/deger ciftlerini ekler; kisit hatasi disari atilir
        /// </summary>
        public void Insert(String tableName, Dictionary<String, object> data)
        {
            List<string> kolonlar = new List<string>();
            List<string> degerler = new List<string>();
            using (SQLiteConnection cnn = new SQLiteConnection(dbConnection))
            {
                cnn.Open();
                using (SQLiteCommand mycommand = new SQLiteCommand(cnn))
                {
                    foreach (KeyValuePair<String, object> val in data)
                    {
                        kolonlar.Add(val.Key);
                        // Parameters are named @p0, @p1 and so on in dictionary order, so each
                        // column pairs with its value. {a: 1, b: "x"} gives "insert into T(a, b)
                        // values(@p0, @p1);". Values are bound as parameters, while the table and
                        // column names go into the text as given.
                        degerler.Add("@p" + degerler.Count);
                        mycommand.Parameters.AddWithValue(degerler[degerler.Count - 1], val.Value);
                    }
                    mycommand.CommandText = String.Format("insert into {0}({1}) values({2});", tableName, String.Join(", ", kolonlar), String.Join(", ", degerler));
                    mycommand.ExecuteNonQuery();
                }
            }
        }
    }
}
