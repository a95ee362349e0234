/*
 * Keeps students as one JSON list in a file and reads or rewrites the whole file on each call. A
 * static lock serializes access across all instances.
 */
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using Newtonsoft.Json;
using SMS.BO;

namespace SMS.Process
{
    // Keeps the students in App_Data/students.json under the application root.
    public class StudentMasterProcess
    {
        private static readonly object StoreLock = new object();
        private readonly string path = HostingEnvironment.MapPath("~/App_Data/students.json");

        public List<StudentMasterBO> GetStudents()
        {
            lock (StoreLock)
            {
                return File.Exists(path)
                    ? JsonConvert.DeserializeObject<List<StudentMasterBO>>(File.ReadAllText(path))
                    : new List<StudentMasterBO>();
            }
        }

        // A student whose Gr-No is saved already is replaced by the row; the others are added.
        public void SaveStudents(IEnumerable<StudentMasterBO> rows)
        {
            lock (StoreLock)
            {
                // GetStudents takes StoreLock again, which works because C# locks are reentrant on
                // the same thread.
                List<StudentMasterBO> students = GetStudents();
                foreach (StudentMasterBO row in rows)
                {
                    // Example: with 101 and 102 saved, rows 102 and 103 leave 101, the new 102,
                    // and 103. A later row with the same Gr-No replaces an earlier one.
                    students.RemoveAll(s => s.GrNo == row.GrNo);
                    students.Add(row);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonConvert.SerializeObject(students, Formatting.Indented));
            }
        }
    }
}
