/*
 * Keeps one patient's blood-pressure file in memory as a static XmlDocument and gives the forms
 * static helpers to create, open, query, edit and save it. configuracionInicial sets the process
 * current directory to Personal\Ralrafen\BPCA, and every relative name used later resolves there:
 * patient files, reminder.xml and the merge file. crearArchivo or abrirArchivo loads a patient
 * into xmlDoc, pacienteGeneral and nombreArchivo. The obtenerLecturas overloads, agregarLectura
 * and eliminarLectura then work on that shared document, and only guardarCambios writes the edits
 * back to disk. Reminder methods reload and save reminder.xml on every call, and sincronizar
 * copies files between a device reached through CERapi and the PC folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TorsaLio;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections;

namespace BPCA
{
    /// <summary>
    /// Every member is static, so the whole process has one open patient document, one current file
    /// name and one current patient at a time.
    /// </summary>
    class Util
    {
        public static string nombreArchivoSolo = "";
        /// <summary>
        /// Used to build patient file names and to filter files in hayArchivos; sincronizar
        /// compares against the literal ".brf" instead of this field.
        /// </summary>
        public static string extension = ".brf";
        /// <summary>
        /// Set at the end of sincronizar to whichever connection object that call created, whether
        /// or not Init succeeded.
        /// </summary>
        private static CERapi rapiGlobal;
        /// <summary>
        /// Replaced by the caller's object in crearArchivo, and its fields are overwritten in place
        /// by abrirArchivo.
        /// </summary>
        public static User pacienteGeneral = new User();
        /// <summary>
        /// Filled by hayArchivos with the full path of every file in the BPCA folder, whatever the
        /// extension.
        /// </summary>
        public static String[] listaArchivos;
        /// <summary>
        /// Path that guardarCambios writes xmlDoc to; abrirArchivo and crearArchivo set it to the
        /// relative name of the file they loaded.
        /// </summary>
        public static string nombreArchivo;
        /// <summary>
        /// The current patient document shared by the reading, adding, removing and saving methods;
        /// it stays null until abrirArchivo loads a file successfully.
        /// </summary>
        private static XmlDocument xmlDoc;
        /// <summary>
        /// Reader used only inside abrirArchivo and closed there right after the document is
        /// parsed.
        /// </summary>
        private static StreamReader xmlFile;
        public static string archivoRemotoAuxiliar = "fileToMerge.xml";
        /// <summary>
        /// Relative name of the file crearArchivoCombinado writes, so it lands in whatever the
        /// current directory is.
        /// </summary>
        public static string archivoLocalAuxiliar = "tempMergedFile.xml";


        /// <summary>
        /// Connects to the device and compares its .brf files, kept as bare names, with every file
        /// in the PC's BPCA folder, kept as full paths. Each file that exists on only one side is
        /// offered for copying to the other side with a Yes/No prompt. Four cases are handled:
        /// files on both sides, files only on the PC, files only on the device, and files on
        /// neither.
        /// </summary>
        public static void sincronizar()
        {
            CERapi rapi = new CERapi();
            // When Init does not succeed, only the error message is shown and none of the file
            // comparison runs.
            InitReturnCode ret = rapi.Init(3000);
            if (ret != InitReturnCode.Success)
            {
                MessageBox.Show(Messages.getMensajeErrorConexion());
            }
            else
            {
                MessageBox.Show(Messages.getMensajeConexionExitosa());
                CESystemInformation systeminformation = rapi.SystemInformation;
                // The device's Personal folder is the source; full device paths are later built by
                // appending a bare file name to handheldFolder.Path.
                string directory = systeminformation.GetSpecialFolder(CESpecialFolder.Personal);
                TorsaLio.CEFolder handheldFolder = new TorsaLio.CEFolder(directory + "\\");
                string[] files = handheldFolder.Files;
                ArrayList listaHandheld = new ArrayList();
                // Only names whose extension equals ".brf" exactly are kept; String.Equals is
                // case-sensitive, so a file ending in ".BRF" is left out.
                for (int i = 0; i < files.Length; i++)
                {
                    if (System.IO.Path.GetExtension(files[i]).Equals(".brf"))
                    {
                        listaHandheld.Add(files[i]);
                    }
                }

                // The PC side looks in Personal\Ralrafen\BPCA and lists every file there, whatever
                // its extension.
                string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ralrafen\BPCA";
                // Full paths of every PC file; Directory.GetFiles throws if the folder does not
                // exist, and that is not caught here.
                string[] PCFilesArray = Directory.GetFiles(folderName);
                ArrayList listaCombinada = new ArrayList();
                string sAux = "";
                // The outer test chooses between the PC-has-files and PC-empty cases, and the
                // inner one chooses by whether the device has any .brf files.
                if (PCFilesArray.Length > 0)
                {
                    if (listaHandheld.Count > 0)
                    {

                        //aqui es manejo del caso en donde si hay archivos
                        // en ambos dispositivos

                        for (int i = 0; i < listaHandheld.Count; i++)
                        {
                            for (int j = 0; j < PCFilesArray.Length; j++)
                            {
                                sAux = listaHandheld[i].ToString();
                                if (System.IO.Path.GetFileName(PCFilesArray[j]).Equals(listaHandheld[i].ToString()))
                                {
                                    break;
                                }
                                else
                                {
                                    if (j == PCFilesArray.Length - 1)
                                    {
                                        listaCombinada.Add(sAux);
                                    }
                                }
                            }
                        }


                        if (listaCombinada.Count > 0)
                        {
                            for (int i = 0; i < listaCombinada.Count; i++)
                            {
                                string nombreArchivo = listaCombinada[i].ToString();
                                if (nombreArchivo.Length > 0)
                                {
                                    // The prompt names the device file and the PC folder it would
                                    // be copied into.
                                    string mensaje = Messages.getMensajeTrans2Parte1() + nombreArchivo + Messages.getMensajeTrans2Parte2() + folderName + Messages.getMensajeTrans2Parte3();
                                    if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // The device path is the device folder path followed by
                                        // the bare name, and the copy keeps the same file name
                                        // inside the PC folder.
                                        TorsaLio.CEFile file = new TorsaLio.CEFile(handheldFolder.Path + nombreArchivo);
                                        // CopyTo reports success as a bool, and that value alone
                                        // picks which message is shown.
                                        if (file.CopyTo(TorsaLio.CEFileSystemDestination.ToDesktop, folderName + '\\' + file.Filename))
                                        {
                                            MessageBox.Show(Messages.getMensajeTransferenciaExitosa());
                                        }
                                        else
                                        {
                                            MessageBox.Show(Messages.getMensajeTransferenciaNoExitosa());
                                        }
                                    }
                                }
                            }
                        }

                        // The same list is reused for the opposite direction, so it is emptied
                        // first.
                        listaCombinada.Clear();
                        // Mirror of the first scan, but it stores the full PC path and matches by
                        // file name only. The PC list is not filtered by extension, so any
                        // non-.brf file there never matches a device entry and is always offered
                        // for copying.
                        for (int i = 0; i < PCFilesArray.Length; i++)
                        {
                            for (int j = 0; j < listaHandheld.Count; j++)
                            {
                                sAux = PCFilesArray[i];
                                if (System.IO.Path.GetFileName(PCFilesArray[i]).Equals(listaHandheld[j].ToString()))
                                {
                                    break;
                                }
                                else
                                {
                                    if (j == listaHandheld.Count - 1)
                                    {
                                        listaCombinada.Add(sAux);
                                    }
                                }
                            }
                        }

                                                

                        if (listaCombinada.Count > 0)
                        {
                            for (int i = 0; i < listaCombinada.Count; i++)
                            {
                                string nombreArchivo = listaCombinada[i].ToString();
                                if (nombreArchivo.Length > 0)
                                {
                                    // This direction uses Trans3Parte3 as the message ending, and
                                    // the text shows the full PC path plus the device folder.
                                    string mensaje = Messages.getMensajeTrans2Parte1() + nombreArchivo + Messages.getMensajeTrans2Parte2() + handheldFolder.Path + Messages.getMensajeTrans3Parte3();
                                    if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // CopyFileFromDesktop gets the full PC path kept in
                                        // listaCombinada.
                                        if (handheldFolder.CopyFileFromDesktop(listaCombinada[i].ToString()))
                                        {
                                            MessageBox.Show(Messages.getMensajeTransferenciaExitosa());
                                        }
                                        else
                                        {
                                            MessageBox.Show(Messages.getMensajeTransferenciaNoExitosa());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Device has no .brf files: every PC file is offered to the device, one
                        // prompt each.
                        for (int i = 0; i < PCFilesArray.Length; i++)
                        {
                            string mensaje = Messages.getMensajeTrans2Parte1() + PCFilesArray[i] + Messages.getMensajeTrans2Parte2() + handheldFolder.Path + Messages.getMensajeTrans3Parte3();
                            if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (handheldFolder.CopyFileFromDesktop(PCFilesArray[i]))
                                {
                                    MessageBox.Show(Messages.getMensajeTransferenciaExitosa());
                                }
                                else
                                {
                                    MessageBox.Show(Messages.getMensajeTransferenciaNoExitosa());
                                }
                            }
                        }
                    }
                }
                else
                {
                    // PC folder is empty: every device .brf file is offered for copying to the PC
                    // folder.
                    if (listaHandheld.Count > 0)
                    {
                        for (int i = 0; i < listaHandheld.Count; i++)
                        {
                            string nombreArchivo = listaHandheld[i].ToString();
                            string mensaje = Messages.getMensajeTrans2Parte1() + nombreArchivo + Messages.getMensajeTrans2Parte2() + folderName + Messages.getMensajeTrans2Parte3();
                            // The file object is built before the prompt but is copied only when
                            // the user answers Yes.
                            TorsaLio.CEFile file = new TorsaLio.CEFile(handheldFolder.Path + nombreArchivo);                         
                            if (MessageBox.Show(mensaje, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {                                 
                                if (file.CopyTo(TorsaLio.CEFileSystemDestination.ToDesktop,folderName + '\\' + file.Filename))
                                {
                                    MessageBox.Show(Messages.getMensajeTransferenciaExitosa());
                                }
                                else
                                {
                                    MessageBox.Show(Messages.getMensajeTransferenciaNoExitosa());
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        // Shown only when both the PC folder and the device's .brf list are empty.
                        MessageBox.Show(Messages.getMensajeNoHayArchivosEnAmbos());
                    }

                }
            }
            // Runs after both branches, so even a connection whose Init failed is kept in
            // rapiGlobal.
            rapiGlobal = rapi;
        }


        /// <summary>
        /// Makes Personal/Ralrafen/BPCA the process current directory. Patient files and
        /// reminder.xml are later opened by relative name and depend on this. Returns true only
        /// when the folder already existed and holds at least one .brf file. A freshly created
        /// folder returns false.
        /// </summary>
        public static Boolean configuracionInicial()
        {
            Boolean retorno = false;
            string folderName = "Ralrafen/BPCA/";
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Starting from Personal lets the relative folderName below resolve to
            // Personal/Ralrafen/BPCA for both Exists and CreateDirectory.
            Directory.SetCurrentDirectory(path);
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
                Directory.SetCurrentDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + '/' + folderName);
            }
            else
            {
                Directory.SetCurrentDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + '/' + folderName);
                // hayArchivos builds its own absolute path, so its result does not depend on the
                // directory change on the line above.
                if (Util.hayArchivos())
                {
                    retorno = true;
                }
            }
            // Whichever branch ran, the process leaves here with the BPCA folder as its current
            // directory.
            Directory.SetCurrentDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + '/' + folderName);
            return retorno;
        }

        /// <summary>
        /// Returns true at the first file in the BPCA folder whose extension equals Util.extension
        /// exactly. As a side effect, listaArchivos is refreshed with every file found. A folder
        /// that holds only "x.BRF" or "notes.txt" returns false.
        /// </summary>
        public static Boolean hayArchivos()
        {
            bool retorno = false;
            listaArchivos = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Ralrafen/BPCA");
            if (listaArchivos.Length > 0)
            {
                string filename;
                String file;
                for (int i = 0; i < listaArchivos.Length; i++)
                {
                    file = listaArchivos[i];
                    filename = Path.GetExtension(file);
                    if (filename.Equals(Util.extension))
                    {
                        retorno = true;
                        break;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Creates "&lt;name&gt;.brf" in the current directory for a new patient and makes it the
        /// open document. If a file with that name already opens and parses, the user is told the
        /// patient exists and the method returns false without writing. pacienteGeneral is replaced
        /// by the caller's object before that check, so it changes on both outcomes. Only
        /// FileNotFoundException counts as absent; any other read or parse error propagates.
        /// </summary>
        public static bool crearArchivo(User paciente)
        {
            String nombrePaciente = paciente.name;
            String fechaNacPaciente = paciente.birthdate;
            String sexoPaciente = paciente.male.ToString();
            pacienteGeneral = paciente;
            StreamReader sr;
            XmlDocument doc = new XmlDocument();
            try
            {
                sr = new StreamReader(nombrePaciente + Util.extension);
                try
                {
                    doc.Load(sr);
                }
                finally
                {
                    sr.Close();
                }
                MessageBox.Show(Messages.getMessagePatientExists(), Messages.getAppName());
                return false;

            }
            catch (FileNotFoundException)
            {
                // Writes <patient><info>name, birthdate, male</info></patient> in ASCII. Records
                // are later added as children of patient after info, which is why agregarLectura
                // starts its scan at child index 1.
                XmlTextWriter writer = new XmlTextWriter(nombrePaciente + Util.extension, System.Text.Encoding.ASCII);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("patient");
                writer.WriteStartElement("info");
                writer.WriteElementString("name", nombrePaciente);
                writer.WriteElementString("birthdate", fechaNacPaciente);
                // bool.ToString gives "True" or "False", which abrirArchivo reads back with
                // Boolean.Parse.
                writer.WriteElementString("male", sexoPaciente);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
                // Loading the new file sets xmlDoc and refreshes pacienteGeneral from disk, so
                // later reads and edits go to this patient.
                abrirArchivo(nombrePaciente + Util.extension);
                nombreArchivo = nombrePaciente + Util.extension;
                return true;
            }
        }

        /// <summary>
        /// Creates reminder.xml in the current directory with an empty &lt;reminder&gt; root and
        /// returns true; if the file already exists and parses, nothing is written and it returns
        /// false. agregarRecordatorio adds patient entries under that root and needs the file to
        /// exist.
        /// </summary>
        public static bool crearArchivoRecordatorio()
        {
            StreamReader sr;
            XmlDocument doc = new XmlDocument();
            try
            {
                sr = new StreamReader("reminder.xml");
                try
                {
                    doc.Load(sr);
                }
                finally
                {
                    sr.Close();
                }
                return false;
            }
            catch (FileNotFoundException)
            {
                XmlTextWriter writer = new XmlTextWriter("reminder.xml", System.Text.Encoding.ASCII);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("reminder");
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
                return true;
            }
        }


        /// <summary>
        /// Loads a patient file into xmlDoc and copies name, birthdate and sex into
        /// pacienteGeneral. If the file is missing, only a message is shown and xmlDoc,
        /// nombreArchivo and pacienteGeneral keep their previous values.
        /// </summary>
        public static void abrirArchivo(string nombreArch)
        {
            try
            {
                xmlFile = new StreamReader(nombreArch);
                xmlDoc = new XmlDocument();
                // With no resolver, the load does not fetch external DTDs or entities that the
                // file refers to.
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(xmlFile);
                }
                finally
                {
                    xmlFile.Close();
                }
                // GetElementsByTagName searches the whole tree and Item(0) takes the first match,
                // which is the element inside info because info comes before any record. An empty
                // element has no FirstChild, and the resulting NullReferenceException is not
                // caught here.
                String nombreAbierto = xmlDoc.DocumentElement.GetElementsByTagName("name").Item(0).FirstChild.Value;
                string fechaAbierta = xmlDoc.DocumentElement.GetElementsByTagName("birthdate").Item(0).FirstChild.Value;
                string sexoAbierto = xmlDoc.DocumentElement.GetElementsByTagName("male").Item(0).FirstChild.Value;
                pacienteGeneral.name = nombreAbierto;
                pacienteGeneral.birthdate = fechaAbierta;
                // Boolean.Parse accepts "True" or "False" in any letter case; any other text
                // throws FormatException out of this method.
                pacienteGeneral.male = Boolean.Parse(sexoAbierto);
                nombreArchivo = nombreArch;
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns every record of the open document in document order, reading children by
        /// position in the order agregarLectura writes them: systolic, diastolic, pulse, date,
        /// time, comment, visible, id. Positional reading works because XmlDocument.Load drops
        /// whitespace between elements by default.
        /// </summary>
        public static ArrayList obtenerLecturas()
        {
            ArrayList retorno = new ArrayList();
            try
            {
                foreach (XmlNode nodo in xmlDoc.DocumentElement.GetElementsByTagName("record"))
                {
                    Record record = new Record();
                    record.systolic = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                    record.diastolic = nodo.ChildNodes.Item(1).FirstChild.Value.ToString();
                    record.pulse = nodo.ChildNodes.Item(2).FirstChild.Value.ToString();
                    record.date = nodo.ChildNodes.Item(3).FirstChild.Value.ToString();
                    record.time = nodo.ChildNodes.Item(4).FirstChild.Value.ToString();
                    record.comment = nodo.ChildNodes.Item(5).FirstChild.Value.ToString();
                    record.visible = Boolean.Parse(nodo.ChildNodes.Item(6).FirstChild.Value.ToString());
                    record.code = nodo.ChildNodes.Item(7).FirstChild.Value.ToString();
                    // This exact comparison overrides the Parse result: "True" gives true, while
                    // "true" parses as true above but ends up false here.
                    if (nodo.ChildNodes.Item(6).FirstChild.Value.ToString().Equals(Boolean.TrueString))
                    {
                        record.visible = true;
                    }
                    else
                    {
                        record.visible = false;
                    }

                    // "none" is the marker agregarLectura stores for an empty comment, so it is
                    // turned back into an empty string for display.
                    if (record.comment.Equals("none"))
                    {
                        record.comment = "";
                    }

                    // Pads the hour, minute and second to two digits, for example "9:5:30" becomes
                    // "09:05:30". The time must have three colon-separated numeric parts;
                    // otherwise Parse or the index throws, and this method does not catch that.
                    string[] times = record.time.Split(':');
                    if (int.Parse(times[0]) < 10)
                    {
                        times[0] = '0' + times[0];
                    }
                    if (int.Parse(times[1]) < 10)
                    {
                        times[1] = '0' + times[1];
                    }
                    // Only the seconds test also requires a non-negative value before padding.
                    if (int.Parse(times[2]) < 10 && int.Parse(times[2]) >= 0)
                    {
                        times[2] = '0' + times[2];
                    }

                    record.time = times[0] + ':' + times[1] + ':' + times[2];
                    retorno.Add(record);
                }

            }
            catch (NullReferenceException e)
            {
                MessageBox.Show(e.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Inserts a reading into the open document only, kept in ascending order of its numeric
        /// id; guardarCambios must be called to persist it. Returns false when a record with the
        /// same id already exists or when there is no patient element. An empty or whitespace-only
        /// comment is stored as "none" and an empty pulse as "0".
        /// </summary>
        public static Boolean agregarLectura(Record lectura)
        {
            Boolean retorno = false;
            string systolic = lectura.systolic;
            string diastolic = lectura.diastolic;
            string pulse = lectura.pulse;
            string date = lectura.date;
            string time = lectura.time;
            string comment = lectura.comment;
            Boolean visible = lectura.visible;
            string code = lectura.code;


            if (comment.Trim().Length == 0)
            {
                comment = "none";
            }
            if (pulse.Trim().Length == 0)
            {
                pulse = "0";
            }
            try
            {
                // In files written by crearArchivo the only patient element is the root, so this
                // loop body runs once.
                foreach (XmlNode nodo in xmlDoc.GetElementsByTagName("patient"))
                {
                    XmlElement newRecord = xmlDoc.CreateElement("record");
                    XmlElement newSystolic = xmlDoc.CreateElement("systolic");
                    XmlText textSystolic = xmlDoc.CreateTextNode(systolic);
                    newSystolic.AppendChild(textSystolic);

                    XmlElement newDiastolic = xmlDoc.CreateElement("diastolic");
                    XmlText textDiastolic = xmlDoc.CreateTextNode(diastolic);
                    newDiastolic.AppendChild(textDiastolic);

                    XmlElement newPulse = xmlDoc.CreateElement("pulse");
                    XmlText textPulse = xmlDoc.CreateTextNode(pulse);
                    newPulse.AppendChild(textPulse);

                    XmlElement newDate = xmlDoc.CreateElement("date");
                    XmlText textDate = xmlDoc.CreateTextNode(date);
                    newDate.AppendChild(textDate);

                    XmlElement newTime = xmlDoc.CreateElement("time");
                    XmlText textTime = xmlDoc.CreateTextNode(time);
                    newTime.AppendChild(textTime);

                    XmlElement newComment = xmlDoc.CreateElement("comment");
                    XmlText textComment = xmlDoc.CreateTextNode(comment);
                    newComment.AppendChild(textComment);

                    XmlElement newVisible = xmlDoc.CreateElement("visible");
                    XmlText textVisible = xmlDoc.CreateTextNode(visible.ToString());
                    newVisible.AppendChild(textVisible);

                    // The id is stored under the tag "id"; the readers take it as child 7, and
                    // eliminarLectura looks it up by this tag.
                    XmlElement newCode = xmlDoc.CreateElement("id");
                    XmlText textCode = xmlDoc.CreateTextNode(code);
                    newCode.AppendChild(textCode);

                    newRecord.AppendChild(newSystolic);
                    newRecord.AppendChild(newDiastolic);
                    newRecord.AppendChild(newPulse);
                    newRecord.AppendChild(newDate);
                    newRecord.AppendChild(newTime);
                    newRecord.AppendChild(newComment);
                    newRecord.AppendChild(newVisible);
                    newRecord.AppendChild(newCode);

                    // Child 0 is info, so a count of 1 means there are no readings yet and the
                    // record is simply appended.
                    int cantidadHijos = nodo.ChildNodes.Count;
                    if (cantidadHijos > 1)
                    {
                        // Scans the existing records for the first larger id. With ids 100 and 300
                        // present, id 200 goes before 300; id 400 reaches the last child and is
                        // appended; id 300 hits the equal branch and nothing is inserted.
                        for (int i = 1; i < cantidadHijos; i++)
                        {
                            XmlNode nodoActual = nodo.ChildNodes[i];
                            string codigoAnterior = nodoActual.ChildNodes.Item(7).FirstChild.Value.ToString();
                            // Both ids are parsed as long on each pass; a non-numeric id throws
                            // FormatException, which the catch below does not handle.
                            long nuevoCode = long.Parse(code);
                            long codigoA = long.Parse(codigoAnterior);
                            if (nuevoCode < codigoA)
                            {
                                nodo.InsertBefore(newRecord, nodoActual);
                                retorno = true;
                                break;
                            }
                            else if (nuevoCode == codigoA)
                            {
                                retorno = false;
                                break;
                            }
                            else
                            {
                                if (i == cantidadHijos - 1)
                                {
                                    nodo.AppendChild(newRecord);
                                    retorno = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        nodo.AppendChild(newRecord);
                        retorno = true;
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Stores a reminder schedule for a patient in reminder.xml, which must already exist.
        /// horario is stored as one string, and obtenerRecordatorios splits it on commas. The
        /// existing entries are read first to decide between adding a new patient entry and
        /// updating the existing one.
        /// </summary>
        public static void agregarRecordatorio(string paciente, string horario)
        {
            XmlDocument doc = new XmlDocument();
            StreamReader sr;
            ArrayList lista = Util.obtenerRecordatorios();
            Boolean encontrado = false;
            foreach (object o in lista)
            {
                Reminder reminder = (Reminder)o;
                // Names must match exactly, including letter case and spaces.
                if (reminder.name.Equals(paciente))
                {
                    encontrado = true;
                }
            }

            if (!encontrado)
            {
                //Si el paciente no existe se agrega al final del doc
                try
                {
                    doc = new XmlDocument();
                    sr = new StreamReader("reminder.xml");
                    doc.Load(sr);
                    sr.Close();
                }
                catch (FileNotFoundException ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // New entries go under the first reminder element and are written to disk
                // immediately. A blank horario is still stored as-is for a new patient.
                XmlNode node = doc.GetElementsByTagName("reminder")[0];
                XmlElement nuevoPaciente = doc.CreateElement("patient");
                XmlElement newName = doc.CreateElement("name");
                XmlText textName = doc.CreateTextNode(paciente);
                newName.AppendChild(textName);
                XmlElement newRemind = doc.CreateElement("remind");
                XmlText textRemind = doc.CreateTextNode(horario);
                newRemind.AppendChild(textRemind);
                nuevoPaciente.AppendChild(newName);
                nuevoPaciente.AppendChild(newRemind);
                node.AppendChild(nuevoPaciente);
                doc.Save("reminder.xml");                
            }
            else
            {
                //si el paciente existe se modifica su horario
                try
                {
                    doc = new XmlDocument();
                    sr = new StreamReader("reminder.xml");
                    doc.Load(sr);
                    sr.Close();
                }
                catch (FileNotFoundException ex)
                {
                    MessageBox.Show(ex.Message);
                }
                try
                {
                    foreach (XmlNode nodo in doc.DocumentElement.GetElementsByTagName("patient"))
                    {
                        string nombre = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                        // For an existing patient, a blank horario leaves the stored schedule
                        // unchanged, but the file is still saved.
                        if (horario.Trim().Length > 0)
                        {
                            if (nombre.Equals(paciente))
                            {
                                // Child 1 is the remind element; setting InnerText replaces its
                                // whole text.
                                nodo.ChildNodes.Item(1).InnerText = horario;
                            }
                        }
                    }
                    doc.Save("reminder.xml");
                }
                catch (NullReferenceException e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Reads reminder.xml into a list with one Reminder per patient entry, splitting the remind
        /// text on commas; "08:00,20:00" gives two times, and an empty text gives one empty string.
        /// If the file is missing, the empty document has no DocumentElement, and the caught
        /// NullReferenceException leads to an empty list.
        /// </summary>
        public static ArrayList obtenerRecordatorios()
        {
            XmlDocument doc = new XmlDocument();
            StreamReader sr;
            ArrayList retorno = new ArrayList();

            try
            {
                doc = new XmlDocument();
                sr = new StreamReader("reminder.xml");
                try
                {
                    doc.Load(sr);
                }
                finally
                {
                    sr.Close();
                }
            }
            catch (FileNotFoundException)
            {

            }

            try
            {
                foreach (XmlNode nodo in doc.DocumentElement.GetElementsByTagName("patient"))
                {
                    string name = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                    string times = nodo.ChildNodes.Item(1).InnerText;
                    Reminder reminder = new Reminder();
                    reminder.name = name;
                    string[] timesSeparado = times.Split(",".ToCharArray());
                    ArrayList listaTimes = new ArrayList();
                    foreach (string s in timesSeparado)
                    {
                        listaTimes.Add(s);
                    }
                    reminder.times = listaTimes;
                    retorno.Add(reminder);
                }
            }
            catch (NullReferenceException)
            {
                
            }
            return retorno;
        }

        /// <summary>
        /// Removes the first patient entry whose name matches exactly and then saves reminder.xml;
        /// the file is saved even when no entry matched.
        /// </summary>
        public static void eliminarRecordatorios(string paciente)
        {
            XmlDocument doc = new XmlDocument();
            ArrayList retorno = new ArrayList();

            try
            {
                doc = new XmlDocument();
                StreamReader sr = new StreamReader("reminder.xml");
                try
                {
                    doc.Load(sr);
                }
                finally
                {
                    sr.Close();
                }
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message);
            }

            try
            {
                foreach (XmlNode nodo in doc.DocumentElement.GetElementsByTagName("patient"))
                {
                    string name = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                    string times = nodo.ChildNodes.Item(1).InnerText;
                    if (name.Equals(paciente))
                    {
                        // Only direct children of the root are removed, and the loop stops right
                        // after the removal so it does not go on over the changed node list.
                        doc.DocumentElement.RemoveChild(nodo);
                        break;
                    }
                }
            }
            catch (NullReferenceException e)
            {
                MessageBox.Show(e.Message);
            }
            doc.Save("reminder.xml");
        }

        /// <summary>
        /// Writes the whole open document, indented, over nombreArchivo. This is the only step that
        /// makes changes from agregarLectura and eliminarLectura permanent, so it needs a file
        /// opened through abrirArchivo or crearArchivo.
        /// </summary>
        public static void guardarCambios()
        {
            try
            {
                XmlTextWriter writer = new XmlTextWriter(nombreArchivo, null);
                writer.Formatting = Formatting.Indented;
                xmlDoc.Save(writer);
                writer.Close();
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message, "");
            }

        }

        /// <summary>
        /// Removes from the open document every record whose id text equals the given string. The
        /// match is a plain string comparison, so "007" does not match "7". As with agregarLectura,
        /// the change stays in memory until guardarCambios runs.
        /// </summary>
        public static void eliminarLectura(string id)
        {
            try
            {
                foreach (XmlNode nodo in xmlDoc.GetElementsByTagName("id"))
                {
                    if (nodo.FirstChild.Value.Equals(id))
                    {
                        // The id element's parent is the record and the record's parent is
                        // patient, so the whole record is removed.
                        nodo.ParentNode.ParentNode.RemoveChild(nodo.ParentNode);
                    }
                }
            }
            catch (FileNotFoundException)
            {

            }
        }

        /// <summary>
        /// Returns the records whose date falls on the same calendar day as fecha; the time of day
        /// in fecha is ignored.
        /// </summary>
        public static ArrayList obtenerLecturas(DateTime fecha)
        {
            ArrayList retorno = new ArrayList();
            try
            {
                foreach (XmlNode nodo in xmlDoc.DocumentElement.GetElementsByTagName("record"))
                {
                    Record record = new Record();
                    record.systolic = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                    record.diastolic = nodo.ChildNodes.Item(1).FirstChild.Value.ToString();
                    record.pulse = nodo.ChildNodes.Item(2).FirstChild.Value.ToString();
                    record.date = nodo.ChildNodes.Item(3).FirstChild.Value.ToString();
                    record.time = nodo.ChildNodes.Item(4).FirstChild.Value.ToString();
                    record.comment = nodo.ChildNodes.Item(5).FirstChild.Value.ToString();
                    // Unlike the no-argument overload, visible comes only from Boolean.Parse here,
                    // so "true" in lowercase reads as true.
                    record.visible = Boolean.Parse(nodo.ChildNodes.Item(6).FirstChild.Value.ToString());
                    record.code = nodo.ChildNodes.Item(7).FirstChild.Value.ToString();
                    string[] times = record.time.Split(':');
                    if (int.Parse(times[0]) < 10)
                    {
                        times[0] = '0' + times[0];
                    }
                    if (int.Parse(times[1]) < 10)
                    {
                        times[1] = '0' + times[1];
                    }
                    if (int.Parse(times[2]) < 10 && int.Parse(times[2]) >= 0)
                    {
                        times[2] = '0' + times[2];
                    }
                    record.time = times[0] + ':' + times[1] + ':' + times[2];
                    // Dates are stored as day/month/year separated by slashes: part 2 is the year,
                    // part 1 the month, part 0 the day. Any other layout throws from the indexer,
                    // int.Parse or the DateTime constructor.
                    string[] fecha2 = record.date.Split('/');
                    DateTime fechaRecord = new DateTime(int.Parse(fecha2[2]), int.Parse(fecha2[1]), int.Parse(fecha2[0]));
                    if (fecha.Year.Equals(fechaRecord.Year))
                    {
                        if (fecha.Month.Equals(fechaRecord.Month))
                        {
                            if (fecha.Day.Equals(fechaRecord.Day))
                            {
                                retorno.Add(record);
                            }
                        }
                    }
                    if (record.comment.Equals("none"))
                    {
                        record.comment = "";
                    }
                    
                }
            }
            catch (NullReferenceException e)
            {
                MessageBox.Show(e.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Returns records dated from fechaInicial through fechaFinal, with both ends included.
        /// </summary>
        public static ArrayList obtenerLecturas(DateTime fechaInicial, DateTime fechaFinal)
        {
            ArrayList retorno = new ArrayList();
            // Dropping the time of day lets the Equals checks below match any record on the start
            // or end day.
            fechaInicial = new DateTime(fechaInicial.Year, fechaInicial.Month, fechaInicial.Day);
            fechaFinal = new DateTime(fechaFinal.Year, fechaFinal.Month, fechaFinal.Day);
            try
            {
                foreach (XmlNode nodo in xmlDoc.DocumentElement.GetElementsByTagName("record"))
                {
                    Record record = new Record();
                    record.systolic = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                    record.diastolic = nodo.ChildNodes.Item(1).FirstChild.Value.ToString();
                    record.pulse = nodo.ChildNodes.Item(2).FirstChild.Value.ToString();
                    record.date = nodo.ChildNodes.Item(3).FirstChild.Value.ToString();
                    record.time = nodo.ChildNodes.Item(4).FirstChild.Value.ToString();
                    record.comment = nodo.ChildNodes.Item(5).FirstChild.Value.ToString();
                    record.visible = Boolean.Parse(nodo.ChildNodes.Item(6).FirstChild.Value.ToString());
                    record.code = nodo.ChildNodes.Item(7).FirstChild.Value.ToString();
                    string[] times = record.time.Split(':');
                    if (int.Parse(times[0]) < 10)
                    {
                        times[0] = '0' + times[0];
                    }
                    if (int.Parse(times[1]) < 10)
                    {
                        times[1] = '0' + times[1];
                    }
                    if (int.Parse(times[2]) < 10 && int.Parse(times[2]) >= 0)
                    {
                        times[2] = '0' + times[2];
                    }
                    record.time = times[0] + ':' + times[1] + ':' + times[2];

                    if (record.comment.Equals("none"))
                    {
                        record.comment = "";
                    }
                    string[] fecha2 = record.date.Split('/');
                    DateTime fechaRecord = new DateTime(int.Parse(fecha2[2]), int.Parse(fecha2[1]), int.Parse(fecha2[0]));
                    // Endpoint days are matched first, and the strict test below covers the days
                    // in between. If fechaInicial is later than fechaFinal, no day satisfies the
                    // strict test, so only records on those two exact days are returned.
                    if (fechaRecord.Equals(fechaInicial))
                    {
                        retorno.Add(record);
                    }
                    else if (fechaRecord.Equals(fechaFinal))
                    {
                        retorno.Add(record);
                    }
                    else if (fechaRecord.CompareTo(fechaInicial) > 0 && fechaRecord.CompareTo(fechaFinal) < 0)
                    {
                        retorno.Add(record);
                    }

                }
            }
            catch (NullReferenceException e)
            {
                MessageBox.Show(e.Message);
            }
            return retorno;            
        }

        /// <summary>
        /// Combines the date range with a time-of-day window applied to each day separately, not
        /// one span from start date plus start hour to end date plus end hour. With days D1 to D3
        /// and hours "8:00:00" to "12:00:00", a reading on D2 at 10:00:00 is included and one on D2
        /// at 14:00:00 is not. Both hours must have three colon-separated numbers.
        /// </summary>
        public static ArrayList obtenerLecturas(DateTime fechaInicial, DateTime fechaFinal, string horaInicial, string horaFinal)
        {
            ArrayList retorno = new ArrayList();
            fechaInicial = new DateTime(fechaInicial.Year, fechaInicial.Month, fechaInicial.Day);
            fechaFinal = new DateTime(fechaFinal.Year, fechaFinal.Month, fechaFinal.Day);
            try
            {
                foreach (XmlNode nodo in xmlDoc.DocumentElement.GetElementsByTagName("record"))
                {
                    Record record = new Record();
                    record.systolic = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                    record.diastolic = nodo.ChildNodes.Item(1).FirstChild.Value.ToString();
                    record.pulse = nodo.ChildNodes.Item(2).FirstChild.Value.ToString();
                    record.date = nodo.ChildNodes.Item(3).FirstChild.Value.ToString();
                    record.time = nodo.ChildNodes.Item(4).FirstChild.Value.ToString();
                    record.comment = nodo.ChildNodes.Item(5).FirstChild.Value.ToString();
                    record.visible = Boolean.Parse(nodo.ChildNodes.Item(6).FirstChild.Value.ToString());
                    record.code = nodo.ChildNodes.Item(7).FirstChild.Value.ToString();
                    string[] times = record.time.Split(':');
                    if (int.Parse(times[0]) < 10)
                    {
                        times[0] = '0' + times[0];
                    }
                    if (int.Parse(times[1]) < 10)
                    {
                        times[1] = '0' + times[1];
                    }
                    if (int.Parse(times[2]) < 10 && int.Parse(times[2]) >= 0)
                    {
                        times[2] = '0' + times[2];
                    }
                    record.time = times[0] + ':' + times[1] + ':' + times[2];

                    if (record.comment.Equals("none"))
                    {
                        record.comment = "";
                    }
                    string[] fecha2 = record.date.Split('/');
                    string[] times2 = record.time.Split(':');
                    DateTime fechaRecord = new DateTime(int.Parse(fecha2[2]), int.Parse(fecha2[1]), int.Parse(fecha2[0]));
                    if (fechaRecord.Equals(fechaInicial))
                    {
                        string[] horaInicial2 = horaInicial.Split(':');
                        string[] horaFinal2 = horaFinal.Split(':');
                        TimeSpan actual = new TimeSpan(int.Parse(times2[0]), int.Parse(times2[1]), int.Parse(times2[2]));
                        TimeSpan inicio = new TimeSpan(int.Parse(horaInicial2[0]), int.Parse(horaInicial2[1]),int.Parse(horaInicial2[2]));
                        TimeSpan final = new TimeSpan(int.Parse(horaFinal2[0]), int.Parse(horaFinal2[1]),int.Parse(horaFinal2[2]));
                        // Both bounds are inclusive; if horaInicial is later than horaFinal, no
                        // reading on that day passes.
                        if (actual.CompareTo(inicio) >=0 && actual.CompareTo(final)<=0)
                        {
                            retorno.Add(record);
                        }
                    }
                    else if (fechaRecord.Equals(fechaFinal))
                    {
                        string[] horaInicial2 = horaInicial.Split(':');
                        string[] horaFinal2 = horaFinal.Split(':');
                        TimeSpan actual = new TimeSpan(int.Parse(times2[0]), int.Parse(times2[1]), int.Parse(times2[2]));
                        TimeSpan inicio = new TimeSpan(int.Parse(horaInicial2[0]), int.Parse(horaInicial2[1]), int.Parse(horaInicial2[2]));
                        TimeSpan final = new TimeSpan(int.Parse(horaFinal2[0]), int.Parse(horaFinal2[1]), int.Parse(horaFinal2[2]));
                        if (actual.CompareTo(inicio) >= 0 && actual.CompareTo(final) <= 0)
                        {
                            retorno.Add(record);
                        }
                    }
                    // This is a separate if rather than else-if, but its strict comparisons
                    // exclude both endpoint days, so no record is added twice.
                    if (fechaRecord.CompareTo(fechaInicial) > 0 && fechaRecord.CompareTo(fechaFinal) < 0)
                    {
                        string[] horaInicial2 = horaInicial.Split(':');
                        string[] horaFinal2 = horaFinal.Split(':');
                        TimeSpan actual = new TimeSpan(int.Parse(times2[0]), int.Parse(times2[1]), int.Parse(times2[2]));
                        TimeSpan inicio = new TimeSpan(int.Parse(horaInicial2[0]), int.Parse(horaInicial2[1]), int.Parse(horaInicial2[2]));
                        TimeSpan final = new TimeSpan(int.Parse(horaFinal2[0]), int.Parse(horaFinal2[1]), int.Parse(horaFinal2[2]));
                        if (actual.CompareTo(inicio) >= 0 && actual.CompareTo(final) <= 0)
                        {
                            retorno.Add(record);
                        }
                    }

                }
            }
            catch (NullReferenceException e)
            {
                MessageBox.Show(e.Message);
            }
            return retorno;            
        }

        /// <summary>
        /// Returns the records on fecha's calendar day whose time lies within horaInicial through
        /// horaFinal, both inclusive, comparing the parsed times as TimeSpan values.
        /// </summary>
        public static ArrayList obtenerLecturas(DateTime fecha, string horaInicial, string horaFinal)
        {
            ArrayList retorno = new ArrayList();
            try
            {
                foreach (XmlNode nodo in xmlDoc.DocumentElement.GetElementsByTagName("record"))
                {
                    Record record = new Record();
                    record.systolic = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                    record.diastolic = nodo.ChildNodes.Item(1).FirstChild.Value.ToString();
                    record.pulse = nodo.ChildNodes.Item(2).FirstChild.Value.ToString();
                    record.date = nodo.ChildNodes.Item(3).FirstChild.Value.ToString();
                    record.time = nodo.ChildNodes.Item(4).FirstChild.Value.ToString();
                    record.comment = nodo.ChildNodes.Item(5).FirstChild.Value.ToString();
                    record.visible = Boolean.Parse(nodo.ChildNodes.Item(6).FirstChild.Value.ToString());
                    record.code = nodo.ChildNodes.Item(7).FirstChild.Value.ToString();
                    string[] times = record.time.Split(':');
                    if (int.Parse(times[0]) < 10)
                    {
                        times[0] = '0' + times[0];
                    }
                    if (int.Parse(times[1]) < 10)
                    {
                        times[1] = '0' + times[1];
                    }
                    if (int.Parse(times[2]) < 10 && int.Parse(times[2]) >= 0)
                    {
                        times[2] = '0' + times[2];
                    }
                    record.time = times[0] + ':' + times[1] + ':' + times[2];

                    if (record.comment.Equals("none"))
                    {
                        record.comment = "";
                    }
                    string[] fecha2 = record.date.Split('/');
                    string[] times2 = record.time.Split(':');
                    DateTime fechaRecord = new DateTime(int.Parse(fecha2[2]), int.Parse(fecha2[1]), int.Parse(fecha2[0]));
                    if (fecha.Year.Equals(fechaRecord.Year))
                    {
                        if (fecha.Month.Equals(fechaRecord.Month))
                        {
                            if (fecha.Day.Equals(fechaRecord.Day))
                            {
                                string[] horaInicial2 = horaInicial.Split(':');
                                string[] horaFinal2 = horaFinal.Split(':');
                                TimeSpan actual = new TimeSpan(int.Parse(times2[0]), int.Parse(times2[1]), int.Parse(times2[2]));
                                TimeSpan inicio = new TimeSpan(int.Parse(horaInicial2[0]), int.Parse(horaInicial2[1]), int.Parse(horaInicial2[2]));
                                TimeSpan final = new TimeSpan(int.Parse(horaFinal2[0]), int.Parse(horaFinal2[1]), int.Parse(horaFinal2[2]));
                                if (actual.CompareTo(inicio) >= 0 && actual.CompareTo(final) <= 0)
                                {
                                    retorno.Add(record);
                                }
                            }
                        }
                    }

                }
            }
            catch (NullReferenceException e)
            {
                MessageBox.Show(e.Message);
            }
            return retorno;            
        }

        /// <summary>
        /// Averages systolic, diastolic and pulse with integer division, which truncates: systolic
        /// 120 and 125 give 245 / 2 = 122. An empty list makes n zero, and the division throws
        /// DivideByZeroException. A pulse stored as the "0" placeholder is counted and lowers the
        /// pulse average. Only these three fields are set on the returned Record.
        /// </summary>
        public static Record averagePressure(ArrayList records)
        {
            int n = records.Count;
            int accSyst = 0;
            int accDiast = 0;
            int accPulse = 0;
            for (int i = 0; i < n; i++)
            {
                Record record = (Record)records[i];
                int systolic = int.Parse(record.systolic);
                int diastolic = int.Parse(record.diastolic);
                int pulse = int.Parse(record.pulse);
                accSyst += systolic;
                accDiast += diastolic;
                accPulse += pulse;
            }
            int systolicAvg = accSyst / n;
            int diastolicAvg = accDiast / n;
            int pulseAvg = accPulse / n;
            Record retorno = new Record();
            retorno.systolic = systolicAvg.ToString();
            retorno.diastolic = diastolicAvg.ToString();
            retorno.pulse = pulseAvg.ToString();
            return retorno;
        }

        /// <summary>
        /// Reads the records of another file into a list without touching xmlDoc, nombreArchivo or
        /// pacienteGeneral. Times are returned as stored, without the padding done by
        /// obtenerLecturas. A missing file throws out of this method, because only
        /// NullReferenceException is caught below.
        /// </summary>
        public static ArrayList obtenerLecturasArchivoRemoto(string nombreArch)
        {
            ArrayList retorno = new ArrayList();
            XmlDocument tempDoc = new XmlDocument();
            tempDoc.XmlResolver = null;
            StreamReader sr = new StreamReader(nombreArch);
            try
            {
                tempDoc.Load(sr);
            }
            finally
            {
                sr.Close();
            }
            try
            {
                foreach (XmlNode nodo in tempDoc.DocumentElement.GetElementsByTagName("record"))
                {
                    Record record = new Record();
                    record.systolic = nodo.ChildNodes.Item(0).FirstChild.Value.ToString();
                    record.diastolic = nodo.ChildNodes.Item(1).FirstChild.Value.ToString();
                    record.pulse = nodo.ChildNodes.Item(2).FirstChild.Value.ToString();
                    record.date = nodo.ChildNodes.Item(3).FirstChild.Value.ToString();
                    record.time = nodo.ChildNodes.Item(4).FirstChild.Value.ToString();
                    record.comment = nodo.ChildNodes.Item(5).FirstChild.Value.ToString();
                    record.visible = Boolean.Parse(nodo.ChildNodes.Item(6).FirstChild.Value.ToString());
                    record.code = nodo.ChildNodes.Item(7).FirstChild.Value.ToString();
                    if (nodo.ChildNodes.Item(6).FirstChild.Value.ToString().Equals(Boolean.TrueString))
                    {
                        record.visible = true;
                    }
                    else
                    {
                        record.visible = false;
                    }

                    if (record.comment.Equals("none"))
                    {
                        record.comment = "";
                    }

                    retorno.Add(record);

                }

            }
            catch (NullReferenceException e)
            {
                MessageBox.Show(e.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Writes archivoLocalAuxiliar from scratch with the given patient's info and then appends
        /// each visible reading in list order, with no sorting or duplicate-id check. Readings with
        /// visible false are dropped, so every record written has visible "True". Any exception
        /// shows its message and returns false; otherwise the saved file yields true.
        /// </summary>
        public static bool crearArchivoCombinado(ArrayList lecturas,User paciente)
        {
            try
            {
                String nombrePaciente = paciente.name;
                String fechaNacPaciente = paciente.birthdate;
                String sexoPaciente = paciente.male.ToString();
                XmlTextWriter writer = new XmlTextWriter(archivoLocalAuxiliar, System.Text.Encoding.ASCII);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("patient");
                writer.WriteStartElement("info");
                writer.WriteElementString("name", nombrePaciente);
                writer.WriteElementString("birthdate", fechaNacPaciente);
                writer.WriteElementString("male", sexoPaciente);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

                XmlDocument doc = new XmlDocument();
                // The freshly written header file is reloaded so records can be added through the
                // DOM.
                doc.Load(archivoLocalAuxiliar);

                foreach (object o in lecturas)
                {
                    Record lectura = (Record)o;
                    if (lectura.visible)
                    {

                        string systolic = lectura.systolic;
                        string diastolic = lectura.diastolic;
                        string pulse = lectura.pulse;
                        string date = lectura.date;
                        string time = lectura.time;
                        string comment = lectura.comment;
                        Boolean visible = lectura.visible;
                        string code = lectura.code;
                        // No Trim here, unlike agregarLectura: only a truly empty comment becomes
                        // "none", and a whitespace-only comment is kept as-is.
                        if (comment.Length == 0)
                        {
                            comment = "none";
                        }
                    
                        try
                        {
                            // The root written just above is the only patient element, so each
                            // visible reading is appended once.
                            foreach (XmlNode nodo in doc.GetElementsByTagName("patient"))
                            {
                                XmlElement newRecord = doc.CreateElement("record");
                                XmlElement newSystolic = doc.CreateElement("systolic");
                                XmlText textSystolic = doc.CreateTextNode(systolic);
                                newSystolic.AppendChild(textSystolic);

                                XmlElement newDiastolic = doc.CreateElement("diastolic");
                                XmlText textDiastolic = doc.CreateTextNode(diastolic);
                                newDiastolic.AppendChild(textDiastolic);

                                XmlElement newPulse = doc.CreateElement("pulse");
                                XmlText textPulse = doc.CreateTextNode(pulse);
                                newPulse.AppendChild(textPulse);

                                XmlElement newDate = doc.CreateElement("date");
                                XmlText textDate = doc.CreateTextNode(date);
                                newDate.AppendChild(textDate);

                                XmlElement newTime = doc.CreateElement("time");
                                XmlText textTime = doc.CreateTextNode(time);
                                newTime.AppendChild(textTime);

                                XmlElement newComment = doc.CreateElement("comment");
                                XmlText textComment = doc.CreateTextNode(comment);
                                newComment.AppendChild(textComment);

                                XmlElement newVisible = doc.CreateElement("visible");
                                XmlText textVisible = doc.CreateTextNode(visible.ToString());
                                newVisible.AppendChild(textVisible);

                                XmlElement newCode = doc.CreateElement("id");
                                XmlText textCode = doc.CreateTextNode(code);
                                newCode.AppendChild(textCode);

                                newRecord.AppendChild(newSystolic);
                                newRecord.AppendChild(newDiastolic);
                                newRecord.AppendChild(newPulse);
                                newRecord.AppendChild(newDate);
                                newRecord.AppendChild(newTime);
                                newRecord.AppendChild(newComment);
                                newRecord.AppendChild(newVisible);
                                newRecord.AppendChild(newCode);

                                nodo.AppendChild(newRecord);
                                
                            }
                        }
                        catch (FileNotFoundException ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                // One save after the loop writes all appended records to the merge file.
                doc.Save(archivoLocalAuxiliar);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
