/*
 * Reads and writes college, major and course rows in the SQLite file Course.db, with each adapter
 * building SQL and passing it to one shared helper. Values bind by position to @0, @1 and so on,
 * and each call fills a new DataTable that the write methods discard.
 */
using System.Data;
using Mono.Data.Sqlite;

namespace DataSetTableAdapters
{
    public class TableAdapter
    {
        protected DataTable Run(string sql, params object[] values)
        {
            var command = new SqliteCommand(sql, new SqliteConnection("Data Source=|DataDirectory|Course.db"));
            // Argument order must match the @n placeholder numbers, since the index alone links
            // each value to its slot.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@" + i, values[i]);
            var table = new DataTable();
            new SqliteDataAdapter(command).Fill(table);
            return table;
        }
    }

    public class CollegeTableAdapter : TableAdapter
    {
        public DataTable GetData() => Run("SELECT * FROM College");
    }

    public class MajorTableAdapter : TableAdapter
    {
        public DataTable GetDataByCollege(string C_id) => Run("SELECT * FROM Major WHERE C_id=@0", C_id);
    }

    public class CourseTableAdapter : TableAdapter
    {
        public DataTable GetDataByMajor(string M_id) => Run("SELECT * FROM Course WHERE M_id=@0", M_id);
        public DataTable GetDataByCourseID(string id) => Run("SELECT * FROM Course WHERE Course_id=@0", id);
        public void Delete(string id) => Run("DELETE FROM Course WHERE Course_id=@0", id);
        public void Insert(params object[] values) => Run("INSERT INTO Course VALUES (@0,@1,@2,@3,@4,@5,@6,@7,@8,@9,@10)", values);
        public void Update(params object[] values) => Run("UPDATE Course SET Course_name=@0,Credit=@1,Time=@2,Category=@3,C_id=@4,C_name=@5,Image=@6,Remark=@7,M_id=@8,M_name=@9 WHERE Course_id=@10", values);
    }
}
