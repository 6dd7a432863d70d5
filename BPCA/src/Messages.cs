/*
 * Supplies the user-visible text of the blood pressure program in English or Spanish through
 * static getters on one class. Every getter except getBloodPressureUnits switches on the shared
 * static language field. The ENGLISH (0) case returns English text, SPANISH (1) returns Spanish
 * text, and the default case returns English wording for any other value. Many getters return
 * sentence fragments whose leading and trailing spaces matter, so callers join them in order,
 * sometimes around a file name, number or date. A few getters take a string, int or bool and
 * splice it into the text, and no getter changes any state.
 */
namespace BPCA
{
	/// <summary>
	/// Has only static members, so callers use Messages.getX() without an instance. With no access
	/// modifier it is internal, so only code in the same assembly can call it.
	/// </summary>
	class Messages
	{
		/// <summary>
		/// These are case labels for every language switch, so they must stay compile-time
		/// constants. The values 0 and 1 are what language must hold to pick the English or Spanish
		/// branch.
		/// </summary>
		const int ENGLISH = 0;
		const int SPANISH = 1;

		/// <summary>
		/// Language read by every getter. It is private and only set by this initializer within the
		/// class, so as written each switch takes its ENGLISH branch. A value other than 0 or 1
		/// would fall to each switch's default branch.
		/// </summary>
		static int language = ENGLISH;

		
		/// <summary>
		/// All three branches return the same product name, so the result does not depend on
		/// language. getMessageClickHere, getMessageTrialVersion and getMessageRemind write this
		/// name as their own literal instead of calling this method, so renaming the product means
		/// editing those too.
		/// </summary>
		public static string getAppName()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Blood Pressure Control Assistant";
				case SPANISH: 
					return "Blood Pressure Control Assistant";
								
				// Reached for any language value other than 0 or 1. Every getter's default returns
				// English wording, so an unknown code still yields readable text.
				default:
					return "Blood Pressure Control Assistant";
			}
		}
		/// <summary>
		/// A complete sentence with no trailing punctuation, returned as is in each branch.
		/// </summary>
		public static string getMensajeErrorConexion()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Unable to establish a connection with the device";
				case SPANISH: 
					return "No se ha podido establecer una conexion con el dispositivo";
								
				default:
					return "Unable to establish a connection with the device";
			}
		}
		/// <summary>
		/// Both wordings keep a space before the exclamation mark, the same spacing this class uses
		/// before question marks and colons.
		/// </summary>
		public static string getMensajeConexionExitosa()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Connection established !";
				case SPANISH: 
					return "Conexion establecida !";
								
				default:
					return "Connection established !";
			}
		}
		/// <summary>
		/// Starts in lower case with no subject, so it only reads as a sentence after a prefix. For
		/// example, "Data " + this gives "Data has been synchronized succesfully".
		/// </summary>
		public static string getMensajeSincroExitosa()
		{
			switch (language)
			{
				case ENGLISH: 
					return "has been synchronized succesfully";
				case SPANISH: 
					return "ha sido sincronizado exitosamente";
								
				default:
					return "has been synchronized succesfully";
			}
		}
		/// <summary>
		/// A standalone sentence; unlike getMensajeSincroExitosa it needs no prefix.
		/// </summary>
		public static string getMensajeNoHayLecturasSincro()
		{
			switch(language)
			{
				case ENGLISH:
					return "There are no records entered yet";
				case SPANISH:
					return "Aun no se han agregado lecturas";
									
					default:
					return "There are no records entered yet";
			}
		}
		/// <summary>
		/// First half of a two-part button caption. It has no trailing space and the second halves
		/// have no leading space, so a separator must go between them. In Spanish the word for file
		/// sits in this half ("Actualizar el archivo"); in English it sits in the second half.
		/// </summary>
		public static string getTextoBotonSincronizarParte1()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Update";
				case SPANISH: 
					return "Actualizar el archivo";
								
				default:
					return "Update";
			}
		}
		/// <summary>
		/// Desktop second half, paired with getTextoBotonSincronizarParte1. With a space between
		/// them the English caption reads "Update file in your desktop PC".
		/// </summary>
		public static string getTextoBotonSincronizarPC()
		{
			switch (language)
			{
				case ENGLISH: 
					return "file in your desktop PC";
				case SPANISH: 
					return "en su PC de escritorio";
								
				default:
					return "file in your desktop PC";
			}
		}
		/// <summary>
		/// Mobile counterpart of getTextoBotonSincronizarPC, with the same pairing and separator
		/// rule. In English: "Update file in your mobile device".
		/// </summary>
		public static string getTextoBotonSincronizarMovil()
		{
			switch (language)
			{
				case ENGLISH: 
					return "file in your mobile device";
				case SPANISH: 
					return "en su dispositivo movil";
								
				default:
					return "file in your mobile device";
			}
		}
		/// <summary>
		/// Starts in lower case with no subject, so a name and a space go in front. For example, "x
		/// " + this gives "x will be copied to your mobile device".
		/// </summary>
		public static string getMensajeArchivoNoExisteMovil()
		{
			switch (language)
			{
				case ENGLISH: 
					return "will be copied to your mobile device";
				case SPANISH: 
					return "sera copiado a su dispositivo movil";
								
				default:
					return "will be copied to your mobile device";
			}
		}
		/// <summary>
		/// Success sentence for a file update; a complete message needing no prefix.
		/// </summary>
		public static string getMensajeTransferenciaExitosa()
		{
			switch (language)
			{
				case ENGLISH: 
					return "The file has been updated successfully";
				case SPANISH: 
					return "El archivo ha sido actualizado exitosamente";
								
				default:
					return "The file has been updated successfully";
			}
		}
		/// <summary>
		/// Failure sentence for a file transfer; a complete message needing no prefix.
		/// </summary>
		public static string getMensajeTransferenciaNoExitosa()
		{
			switch (language)
			{
				case ENGLISH: 
					return "An error has occurred during file transfer";
				case SPANISH: 
					return "Ha ocurrido un error durante la transferencia del archivo";
								
				default:
					return "An error has occurred during file transfer";
			}
		}
		/// <summary>
		/// Opening piece of the replace prompt; its trailing space lets the next piece follow
		/// directly. Joined as this + getMensajeIniciarTransferenciaAPCParte2 +
		/// getMensajeIniciarTransferenciaParte3 + "X" + getMensajeIniciarTransferenciaParteFinal,
		/// the English pieces give "The file in your desktop PC will be replaced by the file X Are
		/// you sure you want to continue ?".
		/// </summary>
		public static string getMensajeIniciarTransferenciaParte1()
		{
			switch (language)
			{
				case ENGLISH: 
					return "The file ";
				case SPANISH: 
					return "El archivo ";
								
				default:
					return "The file ";
			}
		}
		/// <summary>
		/// Desktop form of the second piece. Its trailing space lets
		/// getMensajeIniciarTransferenciaParte3 follow without a separator.
		/// </summary>
		public static string getMensajeIniciarTransferenciaAPCParte2()
		{
			switch (language)
			{
				case ENGLISH: 
					return "in your desktop PC ";
				case SPANISH: 
					return "en su PC de escritorio ";
								
				default:
					return "in your desktop PC ";
			}
		}
		/// <summary>
		/// Mobile form of the second piece, used in place of
		/// getMensajeIniciarTransferenciaAPCParte2. It has the same trailing space.
		/// </summary>
		public static string getMensajeIniciarTransferenciaAMovilParte2()
		{
			switch (language)
			{
				case ENGLISH: 
					return "in your mobile device ";
				case SPANISH: 
					return "en su dispositivo movil ";
								
				default:
					return "in your mobile device ";
			}
		}
		/// <summary>
		/// Third piece. It ends in a space because a file name is expected to follow it directly.
		/// </summary>
		public static string getMensajeIniciarTransferenciaParte3()
		{
			switch (language)
			{
				case ENGLISH: 
					return "will be replaced by the file ";
				case SPANISH: 
					return "sera reemplazado por el archivo ";
								
				default:
					return "will be replaced by the file ";
			}
		}
		/// <summary>
		/// Closing piece. Its leading space separates it from the preceding text, and the space
		/// before the question mark is part of the literal.
		/// </summary>
		public static string getMensajeIniciarTransferenciaParteFinal()
		{
			switch (language)
			{
				case ENGLISH: 
					return " Are you sure you want to continue ?";
				case SPANISH: 
					return " Esta seguro que desea continuar ?";
								
				default:
					return " Are you sure you want to continue ?";
			}
		}

		/// <summary>
		/// Window title; a plain label with no fragments.
		/// </summary>
		public static string getTituloVentanaSync()
		{
			switch (language)
			{
				case ENGLISH: 
					return "File sharing and synchronization";
				case SPANISH: 
					return "Intercambio y sincronizacion de archivos";
								
				default:
					return "File sharing and synchronization";
			}
		}
		/// <summary>
		/// Same text as getMensajeIniciarTransferenciaParte1 in both languages. It opens the copy
		/// notice Parte1 + A + Parte2 + B + Parte3, so "The file " + "a" + " will be copied to " +
		/// "b" + " in your desktop PC" gives "The file a will be copied to b in your desktop PC".
		/// </summary>
		public static string getMensajeTrans2Parte1()
		{
			switch (language)
			{
				case ENGLISH: 
					return "The file ";
				case SPANISH: 
					return "El archivo ";
								
				default:
					return "The file ";
			}
		}
		/// <summary>
		/// Has spaces on both sides because it sits between two inserted values.
		/// </summary>
		public static string getMensajeTrans2Parte2()
		{
			switch (language)
			{
				case ENGLISH: 
					return " will be copied to ";
				case SPANISH: 
					return " sera copiado a ";
								
				default:
					return " will be copied to ";
			}
		}
		/// <summary>
		/// Leading space only, since it ends the sentence right after the second inserted value.
		/// </summary>
		public static string getMensajeTrans2Parte3()
		{
			switch (language)
			{
				case ENGLISH: 
					return " in your desktop PC";
				case SPANISH: 
					return " en su PC de escritorio";
								
				default:
					return " in your desktop PC";
			}
		}
		/// <summary>
		/// Mobile alternative to getMensajeTrans2Parte3. It takes the same last position and has
		/// the same leading space.
		/// </summary>
		public static string getMensajeTrans3Parte3()
		{
			switch (language)
			{
				case ENGLISH: 
					return " in your mobile device";
				case SPANISH: 
					return " en su dispositivo movil";
								
				default:
					return " in your mobile device";
			}
		}
		/// <summary>
		/// Informational text only. Nothing here looks at the disk or performs the copy the
		/// sentence describes.
		/// </summary>
		public static string getMensajeNoHayArchivosEnPC()
		{
			switch (language)
			{
				case ENGLISH: 
					return "You currently have no glucose records files (.grf) in your desktop PC, the .grc files in your mobile device will be copied to your PC";
				case SPANISH: 
					return "Aun no ha creado ningun archivo de lecturas de glucosa (.grf) en su PC, los archivos .grc en su dispositivo movil seran copiados a su PC";
								
				default:
					return "You currently have no glucose records files (.grf) in your desktop PC, the .grc files in your mobile device will be copied to your PC";
			}
		}
		/// <summary>
		/// Counterpart of getMensajeNoHayArchivosEnPC for the mobile side, and likewise text only.
		/// </summary>
		public static string getMensajeNoHayArchivosEnPocket()
		{
			switch (language)
			{
				case ENGLISH: 
					return "You currently have no glucose records files (.grf) in your mobile device, the .grc files in your desktop PC will be copied to your mobile device";
				case SPANISH: 
					return "Aun no ha creado ningun archivo de lecturas de glucosa (.grf) en su dispositivo movil, los archivos .grc en su PC de escritorio seran copiados a su dispositivo movil";
								
				default:
					return "You currently have no glucose records files (.grf) in your mobile device, the .grc files in your mobile device will be copied to your mobile device";
			}
		}
		/// <summary>
		/// Message for when neither side has files. It names no copy action because there is
		/// nothing to copy.
		/// </summary>
		public static string getMensajeNoHayArchivosEnAmbos()
		{
			switch (language)
			{
				case ENGLISH: 
					return "You currently have no glucose records files (.grf) in your mobile device or in your desktop PC";
				case SPANISH: 
					return "Aun no ha creado ningun archivo de lecturas de glucosa (.grf) ni en su dispositivo movil ni en su PC de escritorio";
								
				default:
					return "You currently have no glucose records files (.grf) in your mobile device or in your desktop PC";
			}
		}
		/// <summary>
		/// Short action label with no punctuation.
		/// </summary>
		public static string getMensajeCombinarArchivos()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Merge files";
				case SPANISH: 
					return "Combinar archivos";
								
				default:
					return "Merge files";
			}
		}
		/// <summary>
		/// Window title for the record entry form. getLabelGrupoNewRecordForm supplies the longer
		/// group heading inside it.
		/// </summary>
		public static string getTituloNewRecordForm()
		{
			switch (language)
			{
				case ENGLISH: 
					return "New Record";
				case SPANISH: 
					return "Nueva Lectura";
								
				default:
					return "New Record";
			}
		}
		public static string getLabelGrupoNewRecordForm()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Add a New Record";
				case SPANISH: 
					return "Agregue una Nueva Lectura";
								
				default:
					return "Add a New Record";
			}
		}
		/// <summary>
		/// Short field label. getValueSystolicPressure gives the longer name that fits the variable
		/// slot of getMessageNumericValueError and its sibling messages.
		/// </summary>
		public static string getLabelSystolic()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Systolic";
				case SPANISH: 
					return "Sistolica";
								
				default:
					return "Systolic";
			}
		}
		/// <summary>
		/// Short field label; getValueDiastolicPressure is the longer form.
		/// </summary>
		public static string getLabelDiastolic()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Diastolic";
				case SPANISH: 
					return "Diastolica";
								
				default:
					return "Diastolic";
			}
		}
		/// <summary>
		/// Short field label. It returns the same text as getValuePulse in both languages.
		/// </summary>
		public static string getLabelPulse()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Pulse";
				case SPANISH: 
					return "Pulso";
								
				default:
					return "Pulse";
			}
		}
		public static string getLabelDate()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Date";
				case SPANISH: 
					return "Fecha";
								
				default:
					return "Date";
			}
		}
		/// <summary>
		/// Checkbox-style label; getLabelCurrentTime is the matching time option.
		/// </summary>
		public static string getLabelCurrentDate()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Use Current Date";
				case SPANISH: 
					return "Usar Fecha Actual";
								
				default:
					return "Use Current Date";
			}
		}
		/// <summary>
		/// The two languages use different words here ("Comments" and "Nota"); each is returned as
		/// is.
		/// </summary>
		public static string getLabelAddComment()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Comments";
				case SPANISH: 
					return "Nota";
								
				default:
					return "Comments";
			}
		}
		public static string getLabelChooseDate()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Choose Date";
				case SPANISH: 
					return "Seleccione la Fecha";
								
				default:
					return "Choose Date";
			}
		}
		public static string getLabelCurrentTime()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Use Current time";
				case SPANISH: 
					return "Usar Hora Actual";
								
				default:
					return "Use Current time";
			}
		}
		public static string getLabelAddRecord()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Add Record";
				case SPANISH: 
					return "Agregar Lectura";
								
				default:
					return "Add Record";
			}
		}
		/// <summary>
		/// Button caption for the pulse helper. Its window title comes from getTituloVentanaPulso.
		/// </summary>
		public static string getLabelGetPulse()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Get Pulse";
				case SPANISH: 
					return "Obtener Pulso";
								
				default:
					return "Get Pulse";
			}
		}
		/// <summary>
		/// The only classification message that is a full sentence. The other three end in " : ",
		/// so a reading can be appended: getMensajePrehipertension() + "R" gives "Blood pressure
		/// reading is in the pre-hypertension range : R".
		/// </summary>
		public static string getMensajePresionNormal()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Your blood pressure is Ok";
				case SPANISH: 
					return "Su presion arterial es normal";
								
				default:
					return "Your blood pressure is Ok";
			}
		}
		/// <summary>
		/// Fragment ending in " : " so a reading can be appended directly with no separator.
		/// </summary>
		public static string getMensajePrehipertension()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Blood pressure reading is in the pre-hypertension range : ";
				case SPANISH: 
					return "La lectura de presion arterial esta en el rango de pre-hipertension : ";
								
				default:
					return "Blood pressure reading is in the pre-hypertension range : ";
			}
		}
		/// <summary>
		/// Stage 1 fragment, built the same way as getMensajePrehipertension with a trailing " : ".
		/// </summary>
		public static string getMensajeHipertension1()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Blood pressure reading is in the hypertension stage 1 range : ";
				case SPANISH: 
					return "La lectura de presion arterial esta en el rango de hipertension estadío 1 : ";
								
				default:
					return "Blood pressure reading is in the hypertension stage 1 range : ";
			}
		}
		/// <summary>
		/// Stage 2 fragment, built the same way as getMensajeHipertension1.
		/// </summary>
		public static string getMensajeHipertension2()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Blood pressure reading is in the hypertension stage 2 range : ";
				case SPANISH: 
					return "La lectura de presion arterial esta en el rango de hipertension estadío 2 : ";
								
				default:
					return "Blood pressure reading is in the hypertension stage 2 range : ";
			}
		}
		/// <summary>
		/// Cause fragment ending in a space, so a threshold value follows directly. When both
		/// pressures are high, getMensajeCausaHipertensionAmbas can continue the clause, since it
		/// opens with "and".
		/// </summary>
		public static string getMensajeCausaHipertensionSistolica()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Systolic pressure is higher than ";
				case SPANISH: 
					return "Presion sistolica superior a ";
								
				default:
					return "Systolic pressure is higher than ";
			}
		}
		/// <summary>
		/// Diastolic-only cause fragment. Like the systolic one, it ends in a space so a value
		/// follows.
		/// </summary>
		public static string getMensajeCausaHipertensionDiastolica()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Diastolic pressure is higher than ";
				case SPANISH: 
					return "Presion diastolica superior a ";
								
				default:
					return "Diastolic pressure is higher than ";
			}
		}
		/// <summary>
		/// Has no leading space, so a separator is needed after the preceding value. With S, a
		/// space and D spliced in, English yields "Systolic pressure is higher than S and diastolic
		/// pressure is higher than D".
		/// </summary>
		public static string getMensajeCausaHipertensionAmbas()
		{
			switch (language)
			{
				case ENGLISH: 
					return "and diastolic pressure is higher than ";
				case SPANISH: 
					return "y la presion diastolica es superior a ";
								
				default:
					return "and diastolic pressure is higher than ";
			}
		}
		/// <summary>
		/// Duplicate-record warning. This getter only supplies the text and does no date
		/// comparison.
		/// </summary>
		public static string getMessageRecordRepetido()
		{
			switch (language)
			{
				case ENGLISH: 
					return "You have already entered a record for this date and time";
				case SPANISH: 
					return "Ya ha ingresado una lectura para esta misma fecha y hora";
								
				default:
					return "You have already entered a record for this date and time";
			}
		}
		/// <summary>
		/// Validation text for a missing patient name; no check is made here.
		/// </summary>
		public static string getMessageNameRequired()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Name is Required";
				case SPANISH: 
					return "El nombre del paciente es requerido";
								
				default:
					return "Name is required";
			}
		}
		public static string getLabelName()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Patient Name";
				case SPANISH: 
					return "Nombre del paciente";
								
				default:
					return "Patient Name";
			}
		}
		/// <summary>
		/// Form label for the birth date field, with no punctuation.
		/// </summary>
		public static string getLabelBirthDate()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Birthdate";
				case SPANISH: 
					return "Fecha de Nacimiento";
								
				default:
					return "Birthdate";
			}
		}
		/// <summary>
		/// Sex option labels; getLabelFemale is the other choice.
		/// </summary>
		public static string getLabelMale()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Male";
				case SPANISH: 
					return "Hombre";
								
				default:
					return "Male";
			}
		}
		public static string getLabelFemale()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Female";
				case SPANISH: 
					return "Mujer";
								
				default:
					return "Female";
			}
		}
		/// <summary>
		/// Generic dialog button captions, with getLabelCancel as the pair.
		/// </summary>
		public static string getLabelOk()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Ok";
				case SPANISH: 
					return "Aceptar";
								
				default:
					return "Ok";
			}
		}
		public static string getLabelCancel()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Cancel";
				case SPANISH: 
					return "Cancelar";
								
				default:
					return "Cancel";
			}
		}
		public static string getTituloNewFileForm()
		{
			switch (language)
			{
				case ENGLISH: 
					return "New File";
				case SPANISH: 
					return "Nuevo Archivo";
								
				default:
					return "New File";
			}
		}
		/// <summary>
		/// Group heading for the new-file form. In Spanish it repeats the window title from
		/// getTituloNewFileForm.
		/// </summary>
		public static string getTituloGrupo1NewFileForm()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Create New File";
				case SPANISH: 
					return "Nuevo Archivo";
								
				default:
					return "Create New File";
			}
		}
		/// <summary>
		/// Text only. The letters-only rule it states is not enforced in this class.
		/// </summary>
		public static string getMessageInvalidCharacter()
		{
			switch (language)
			{
				case ENGLISH: 
					return "The name you provided has invalid characters, use letters only";
				case SPANISH: 
					return "El nombre que escribio contiene caracteres invalidos, escriba con letras unicamente";
								
				default:
					return "The name you provided has invalid characters, use letters only";
			}
		}
		/// <summary>
		/// The only getter that ignores language: both languages share the unit text, so there is
		/// no switch and it always returns "mm Hg".
		/// </summary>
		public static string getBloodPressureUnits()
		{
			return "mm Hg";
		}

		/// <summary>
		/// The product name is written into both literals here rather than taken from getAppName.
		/// </summary>
		public static string getMessageClickHere()
		{
			switch(language)
			{
				case ENGLISH:
					return "Next time click here to launch Blood Pressure Control Assistant";
				case SPANISH:
					return "Haga clic aqui para ejecutar Blood Pressure Control Assistant";
					
					default:
					return "Next time click here to launch Blood Pressure Control Assistant";
			}
		}
		public static string getLabelBuyNow()
		{
			switch (language)
			{
				case ENGLISH: 
					return "Buy full version now";
				case SPANISH: 
					return "Comprar ahora";
								
				default:
					return "Buy full version now";
			}
		}

		/// <summary>
		/// Label for the dot-graph option. getToolTipButton7 gives the matching tooltip for either
		/// graph mode.
		/// </summary>
		public static string getLabelGraphDots()
		{
			switch(language)
			{
				case ENGLISH:
					return "Graph Dots";
				case SPANISH:
					return "Graficar Puntos";
					
					default:
					return "Graph Dots";
			}
		}
		/// <summary>
		/// Export option labels; getLabelPrintToExcel and getLabelPrintToCSV follow the same
		/// pattern.
		/// </summary>
		public static string getLabelPrintToWord()
		{
			switch(language)
			{
				case ENGLISH:
					return "Print to MS Word Document";
				case SPANISH:
					return "Imprimir a un documento de MS Word";
					
					default:
					return "Print to MS Word Document";
			}
		}
		public static string getLabelPrintToExcel()
		{
			switch(language)
			{
				case ENGLISH:
					return "Print to MS Excel Document";
				case SPANISH:
					return "Imprimir a un documento de MS Excel";
					
					default:
					return "Print to MS Excel Document";
			}
		}
		public static string getLabelPrintToCSV()
		{
			switch(language)
			{
				case ENGLISH:
					return "Print to CSV File";
				case SPANISH:
					return "Imprimir a un archivo CSV";
					
					default:
					return "Print to CSV File";
			}
		}
		/// <summary>
		/// Splices variable between fixed text in every branch. With getValuePulse() in English it
		/// gives "The Value Provided for Pulse Must be Numeric". C# concatenation treats null as
		/// empty, so a null argument gives "The Value Provided for  Must be Numeric" with a double
		/// space.
		/// </summary>
		public static string getMessageNumericValueError(string variable)
		{
			switch(language)
			{
				case ENGLISH:
					return "The Value Provided for " + variable + " Must be Numeric";
				case SPANISH:
					return "El Valor de " + variable + " Debe Ser Numérico";
				default:
					return "The Value Provided for " + variable + " Must be Numeric";
			}
		}

		/// <summary>
		/// In English the variable opens the sentence; in Spanish it follows "El Valor de", so the
		/// argument should be a bare field name. For example, "Hour" gives "Hour value is not
		/// valid".
		/// </summary>
		public static string getMessageValueNotValid(string variable)
		{
			switch(language)
			{
				case ENGLISH:
					return variable + " value is not valid";
				case SPANISH:
					return "El Valor de " + variable + " no es Válido";
				default:
					return variable + " value is not valid";
			}
		}
		/// <summary>
		/// Same shape as getMessageValueNotValid. For example, getValueSystolicPressure() in
		/// English gives "Systolic Pressure value is Required".
		/// </summary>
		public static string getMessageValueRequired(string variable)
		{
			switch(language)
			{
				case ENGLISH:
					return  variable + " value is Required";
				case SPANISH:
					return "El Valor de " + variable + " es Requerido";
				default:
					return variable + " value is Required";
			}
		}
		/// <summary>
		/// Field name that fits the variable slot of the three validation messages above.
		/// </summary>
		public static string getValueHour()
		{
			switch(language)
			{
				case ENGLISH:
					return "Hour";
				case SPANISH:
					return "Hora";
				default:
					return "Hour";
			}
		}
		/// <summary>
		/// Minute field name, the companion of getValueHour.
		/// </summary>
		public static string getValueMinute()
		{
			switch(language)
			{
				case ENGLISH:
					return "Minute";
				case SPANISH:
					return "Minuto";
				default:
					return "Hour";
			}
		}
		/// <summary>
		/// Long field name. getLabelSystolic is the short label shown on the form.
		/// </summary>
		public static string getValueSystolicPressure()
		{
			switch(language)
			{
				case ENGLISH:
					return "Systolic Pressure";
				case SPANISH:
					return "Presion Sistolica";
				default:
					return "Systolic Pressure";
			}
		}
		public static string getValueDiastolicPressure()
		{
			switch(language)
			{
				case ENGLISH:
					return "Diastolic Pressure";
				case SPANISH:
					return "Presion Diastolica";
				default:
					return "Diastolic Pressure";
			}
		}
		/// <summary>
		/// In Spanish this returns "Pulso", the same text as getValuePulse, so the two names cannot
		/// be told apart in that language.
		/// </summary>
		public static string getValueHeartRate()
		{
			switch(language)
			{
				case ENGLISH:
					return "Heart Rate";
				case SPANISH:
					return "Pulso";
				default:
					return "Heart Rate";
			}
		}
		public static string getValuePulse()
		{
			switch(language)
			{
				case ENGLISH:
					return "Pulse";
				case SPANISH:
					return "Pulso";
				default:
					return "Pulse";
			}
		}

		/// <summary>
		/// Duplicate-patient message. The comparison that triggers it is not made here.
		/// </summary>
		public static string getMessagePatientExists()
		{
			switch(language)
			{
				case ENGLISH:
					return "This patient already exists, enter a different patient name";

				case SPANISH:
					return "Este paciente ya existe, ingrese un nombre de paciente diferente";

					
				default:
					return "This patient already exists, enter a different patient name";
			}
		}
		/// <summary>
		/// Unit word only, with no leading space. A number and a space go in front: 42 + " " + this
		/// gives "42 years old".
		/// </summary>
		public static string getAge()
		{
			switch(language)
			{
				case ENGLISH:
					return "years old";
				case SPANISH:
					return "años";
					
				default:
					return "years old";
			}
		}
		public static string getLabelRecords()
		{
			switch(language)
			{
				case ENGLISH:
					return "Records";
				case SPANISH:
					return "Lecturas";
					
				default:
					return "Records";
			}
		}
		public static string getBloodPressure()
		{
			switch(language)
			{
				case ENGLISH:
					return "Blood pressure";
				case SPANISH:
					return "Presion arterial";
					
				default:
					return "Blood pressure";
			}
		}
		/// <summary>
		/// Short menu or button label with no punctuation.
		/// </summary>
		public static string getLabelMoreFiles()
		{
			switch(language)
			{
				case ENGLISH:
					return "More";
				case SPANISH:
					return "Mas";
					
					default:
					return "More";
			}
		}
		/// <summary>
		/// Menu label for statistics. getStats and getEstadisticas supply the heading prefix.
		/// </summary>
		public static string getLabelStats()
		{
			switch(language)
			{
				case ENGLISH:
					return "Statistics";
				case SPANISH:
					return "Estadisticas";
					
					default:
					return "Statistics";
			}
		}
		/// <summary>
		/// View menu labels. getLabelLastWeek and getLabelLastMonth follow the same "View ...
		/// Records" pattern.
		/// </summary>
		public static string getLabelAllRecords()
		{
			switch(language)
			{
				case ENGLISH:
					return "View All Records";
				case SPANISH:
					return "Ver Todas las Lecturas";
					
					default:
					return "View All Records";
			}
		}
		public static string getLabelLastWeek()
		{
			switch(language)
			{
				case ENGLISH:
					return "View Last Week's Records";
				case SPANISH:
					return "Ver Lecturas de la Ultima Semana";
					
					default:
					return "View Last Week's Records";
			}
		}
		public static string getLabelLastMonth()
		{
			switch(language)
			{
				case ENGLISH:
					return "View Last Month's Records";
				case SPANISH:
					return "Ver Lecturas del Ultimo Mes";
					
					default:
					return "View Last Month's Records";
			}
		}
		/// <summary>
		/// Spanish text differs from getLabelMenuItem8 ("Vista Personalizada" here, "Personalizar
		/// Vista" there), although the English text is the same.
		/// </summary>
		public static string getLabelCustomizeView()
		{
			switch(language)
			{
				case ENGLISH:
					return "Customize View";
				case SPANISH:
					return "Vista Personalizada";
					
				default:
					return "Customize View";
			}
		}
		public static string getLabelSynchronize()
		{
			switch(language)
			{
				case ENGLISH:
					return "Synchronize";
				case SPANISH:
					return "Sincronizar";
					
				default:
					return "Synchronize";
			}
		}
		/// <summary>
		/// Menu label for reminders. getLabelGroupSetReminder is the form heading.
		/// </summary>
		public static string getLabelSetReminder()
		{
			switch(language)
			{
				case ENGLISH:
					return "Set Reminder";
				case SPANISH:
					return "Configurar Recordatorio";
					
				default:
					return "Set Reminder";
			}
		}
		/// <summary>
		/// Confirmation question. The space before the question mark is part of the literal in both
		/// languages.
		/// </summary>
		public static string getMessageDeleteRecordWarn()
		{
			switch(language)
			{
				case ENGLISH:
					return "Are you sure you want to delete this blood pressure record ?";
				case SPANISH:
					return "Esta seguro que desea eliminar esta lectura de presion arterial ?";
					
				default:
					return "Are you sure you want to delete this blood pressure record ?";
			}
		}
		/// <summary>
		/// Toolbar tooltips are numbered 1 to 8 and each returns a fixed caption. The number in the
		/// name is the only link to a button.
		/// </summary>
		public static string getToolTipButton1()
		{
			switch(language)
			{
				case ENGLISH:
					return "Create New File";
				case SPANISH:
					return "Crear Nuevo Archivo";
					
					default:
					return "Create New File";
			}
		}
		public static string getToolTipButton2()
		{
			switch(language)
			{
				case ENGLISH:
					return "Open File";
				case SPANISH:
					return "Abrir Archivo";
					
					default:
					return "Open File";
			}
		}
		public static string getToolTipButton3()
		{
			switch(language)
			{
				case ENGLISH:
					return "Save Changes";
				case SPANISH:
					return "Guardar Cambios";
					
					default:
					return "Save Changes";
			}
		}
		public static string getToolTipButton4()
		{
			switch(language)
			{
				case ENGLISH:
					return "Add New Record";
				case SPANISH:
					return "Agregar Nueva Lectura";
					
				default:
					return "Add New Record";
			}
		}
		public static string getToolTipButton5()
		{
			switch(language)
			{
				case ENGLISH:
					return "Delete Record";
				case SPANISH:
					return "Eliminar Lectura";
					
					default:
					return "Delete Record";
			}
		}
		public static string getToolTipButton6()
		{
			switch(language)
			{
				case ENGLISH:
					return "View Records";
				case SPANISH:
					return "Ver Lecturas";
					
					default:
					return "View Records";
			}
		}
		/// <summary>
		/// The only tooltip that takes an argument: dots = true names the dots graph and false
		/// names the curves graph. Each branch returns from inside its if or just after it, so no
		/// case falls through.
		/// </summary>
		public static string getToolTipButton7(bool dots)
		{
			switch(language)
			{
				case ENGLISH:
					if(dots)
					{
						return "View Dots Graph";
					}
					return "View Curves Graph";
				case SPANISH:
					if(dots)
					{
						return "Ver Grafica de Puntos";
					}
					return "Ver Grafica de Curvas";
					
					default:
					if(dots)
					{
						return "View Dots Graph";
					}
					return "View Curves Graph";
			}
		}
		/// <summary>
		/// Last numbered tooltip, for printing.
		/// </summary>
		public static string getToolTipButton8()
		{
			switch(language)
			{
				case ENGLISH:
					return "Print Report";
				case SPANISH:
					return "Imprimir Reporte";
					
					default:
					return "Print Report";
			}
		}
		/// <summary>
		/// Tab captions: TabPage2 is the graph and TabPage1 the history.
		/// </summary>
		public static string getLabelTabPage2()
		{
			switch(language)
			{
				case ENGLISH:
					return "Graph";
				case SPANISH:
					return "Grafico";
					
				default:
					return "Graph";
			}
		}
		public static string getLabelTabPage1()
		{
			switch(language)
			{
				case ENGLISH:
					return "History";
				case SPANISH:
					return "Historial";
					
				default:
					return "History";
			}
		}
		/// <summary>
		/// Menu items 1 to 8 list views in widening order: all records, today, 48 hours, one week,
		/// two weeks, one month, one year, then a custom view. Each getter returns only the
		/// caption.
		/// </summary>
		public static string getLabelMenuItem1()
		{
			switch(language)
			{
				case ENGLISH:
					return "All Records";
				case SPANISH:
					return "Todas las Lecturas";
					
					default:
					return "All Records";
			}
		}
		public static string getLabelMenuItem2()
		{
			switch(language)
			{
				case ENGLISH:
					return "Today's Records";
				case SPANISH:
					return "Lecturas de Hoy";
					
					default:
					return "Today's Records";
			}
		}
		public static string getLabelMenuItem3()
		{
			switch(language)
			{
				case ENGLISH:
					return "Last 48 Hours";
				case SPANISH:
					return "Ultimas 48 Horas";
					
					default:
					return "Last 48 Hours";
			}
		}
		public static string getLabelMenuItem4()
		{
			switch(language)
			{
				case ENGLISH:
					return "Last Week";
				case SPANISH:
					return "Ultima Semana";
					
					default:
					return "Last Week";
			}
		}
		public static string getLabelMenuItem5()
		{
			switch(language)
			{
				case ENGLISH:
					return "Last 2 Weeks";
				case SPANISH:
					return "Ultimas 2 Semanas";
					
					default:
					return "Last 2 Weeks";
			}
		}
		public static string getLabelMenuItem6()
		{
			switch(language)
			{
				case ENGLISH:
					return"Last Month";
				case SPANISH:
					return "Ultimo Mes";
				default:
					return "Last Month";
			}
		}
		public static string getLabelMenuItem7()
		{
			switch(language)
			{
				case ENGLISH:
					return "Last Year";
				case SPANISH:
					return "Ultimo Año";
					
					default:
					return "Last Year";
			}
		}
		public static string getLabelMenuItem8()
		{
			switch(language)
			{
				case ENGLISH:
					return "Customize View";
				case SPANISH:
					return "Personalizar Vista";
					
					default:
					return "Customize View";
			}
		}
		/// <summary>
		/// Validation text for a reversed date range. The comparison is not made in this class.
		/// </summary>
		public static string getMessageInitialDateGreaterThan()
		{
			switch(language)
			{
				case ENGLISH:
					return "The initial date is greater than the final date";
				case SPANISH:
					return "La fecha inicial es superior a la fecha final";
				default:
					return "The initial date is greater than the final date";
			}
		}
		/// <summary>
		/// Validation text for a reversed time range, the time counterpart of
		/// getMessageInitialDateGreaterThan.
		/// </summary>
		public static string getMessageInitialTimeGreaterThan()
		{
			switch(language)
			{
				case ENGLISH:
					return "The final time was set before the initial time";
				case SPANISH:
					return "La hora final es inferior a la hora inicial";
				default:
					return "The final time was set before the initial time";
			}
		}
		/// <summary>
		/// Save prompt with the same spaced question mark as the other questions.
		/// </summary>
		public static string getMessageSave()
		{
			switch(language)
			{
				case ENGLISH:
					return "Save changes ?";
				case SPANISH:
					return "Guardar cambios ?";
					
				default:
					return "Save changes ?";
			}
		}
		public static string getLabelTodaysAverage()
		{
			switch(language)
			{
				case ENGLISH:
					return "Today's Average";
				case SPANISH:
					return "Promedio de hoy";
				default:
					return "Today's Average";
			}
		}
		public static string getLabelViewAverage()
		{
			switch(language)
			{
				case ENGLISH:
					return "Averages";
				case SPANISH:
					return "Promedios";
					
					default:
					return "Averages";
			}
		}
		/// <summary>
		/// Sentence for an empty day. getMessageNoRecordsSpecificDate covers any other chosen date.
		/// </summary>
		public static string getMessageNoRecordsToday()
		{
			switch(language)
			{
				case ENGLISH:
					return "There are no blood pressure records entered for today";
				case SPANISH:
					return "Aun no ha ingresado lecturas de presion arterial para el dia de hoy";
				default:
					return "There are no blood pressure records entered for today";
			}
		}
		public static string getMessageNoRecordsSpecificDate()
		{
			switch(language)
			{
				case ENGLISH:
					return "There are no blood pressure records entered for the specified date";
				case SPANISH:
					return "No se han ingresado lecturas de presion arterial en la fecha especificada";
				default:
					return "There are no blood pressure records entered for the specified date";
			}
		}
		/// <summary>
		/// Ends in a space so the average value can be appended directly.
		/// </summary>
		public static string getMessageAverageBloodPressure()
		{
			switch(language)
			{
				case ENGLISH:
					return "The average blood pressure for today is ";
				case SPANISH:
					return "La presion arterial promedio para el dia de hoy es ";
				default:
					return "The average blood pressure for today is ";
			}
		}
		/// <summary>
		/// Same shape as getMessageAverageBloodPressure, for a chosen date instead of today.
		/// </summary>
		public static string getMessageAverageBloodPressureSpecificDate()
		{
			switch(language)
			{
				case ENGLISH:
					return "The average blood pressure for the specified date is ";
				case SPANISH:
					return "La presion arterial promedio para la fecha especificada es ";
				default:
					return "The average blood pressure for the specified date is ";
			}
		}
		/// <summary>
		/// Has no trailing space, so a separator must go before whatever source is appended.
		/// </summary>
		public static string getLabelLoadFile()
		{
			switch(language)
			{
				case ENGLISH:
					return "Load records from";
				case SPANISH:
					return "Cargar lecturas de";
					
				default:
					return "Load records from";
			}
		}
		public static string getLabelView()
		{
			switch(language)
			{
				case ENGLISH:
					return "View";
				case SPANISH:
					return "Ver";
					
				default:
					return "View";
			}
		}
		/// <summary>
		/// Ends with " : " so the name of the current view can be appended directly.
		/// </summary>
		public static string getLabelCurrentlyViewing()
		{
			switch(language)
			{
				case ENGLISH:
					return "Currently viewing : ";
				case SPANISH:
					return "Usted esta viendo : ";
					
					default:
					return "Currently viewing : ";
			}
		}
		/// <summary>
		/// limite is converted with ToString and spliced in, so getMessageTrialVersion(50) gives
		/// "Blood Pressure Control Assistant Trial version is limited to 50 records". The product
		/// name is a literal here, not a call to getAppName.
		/// </summary>
		public static string getMessageTrialVersion(int limite)
		{
			switch(language)
			{
				case ENGLISH:
					return "Blood Pressure Control Assistant Trial version is limited to " + limite.ToString() + " records";
				case SPANISH:
					return "La versión de evaluación de Blood Pressure Control Assistant esta limitada a " + limite.ToString() + " lecturas";
				default:
					return "Blood Pressure Control Assistant Trial version is limited to " + limite.ToString() + " records";
			}
		}
		/// <summary>
		/// Instruction text for the pulse window. Both languages tell the user to count 10 pulses
		/// between the Start and Stop buttons, whose captions come from getMensajeIniciar and
		/// getMensajeDetener.
		/// </summary>
		public static string getMensajeTomarPulso()
		{
			switch(language)
			{
				case ENGLISH:
					return "Using your middle (long) and index (pointer) fingers, gently feel the carotid artery on either side of your neck. Do  not press down on both arteries at the same time. You will feel the carotid pulse beating when you find it. Press the start button and count 10 pulses, then press the stop button";
				case SPANISH:
					return "Usando sus dedos indice y medio, detecte el pulso de la arteria carotida en su cuello.  Presione el boton Inicio y cuente 10 pulsaciones, luego presione el boton Detener" ;
				default:
					return "Using your middle (long) and index (pointer) fingers, gently feel the carotid artery on either side of your neck. Do  not press down on both arteries at the same time. You will feel the carotid pulse beating when you find it. Press the start button and count 10 pulses, then press the stop button";
			}
		}
		/// <summary>
		/// Caption for the start button named in getMensajeTomarPulso. The Spanish instruction text
		/// names it "Inicio" to match.
		/// </summary>
		public static string getMensajeIniciar()
		{
			switch(language)
			{
				case ENGLISH:
					return "Start";
				case SPANISH:
					return "Inicio";
				default:
					return "Start";
			}
		}
		/// <summary>
		/// Caption for the stop button. It matches "Detener" in the Spanish instructions.
		/// </summary>
		public static string getMensajeDetener()
		{
			switch(language)
			{
				case ENGLISH:
					return "Stop";
				case SPANISH:
					return "Detener";
				default:
					return "Stop";
			}
		}
		/// <summary>
		/// Unit suffix with no leading space. A value such as 72 needs a space before it, giving
		/// "72 beats/minute".
		/// </summary>
		public static string getMensajeUnidadesPulso()
		{
			switch(language)
			{
				case ENGLISH:
					return "beats/minute";
				case SPANISH:
					return "pulsaciones/minuto";
				default:
					return "beats/minute";
			}
		}
		public static string getMensajeCopiarPulso()
		{
			switch(language)
			{
				case ENGLISH:
					return "Paste pulse value to record form";
				case SPANISH:
					return "Copiar el valor del pulso al formulario";
				default:
					return "Paste pulse value to record form";
			}
		}
		public static string getTituloVentanaPulso()
		{
			switch(language)
			{
				case ENGLISH:
					return "Take your pulse";
				case SPANISH:
					return "Tomese el pulso";
				default:
					return "Take your pulse";
			}
		}
		/// <summary>
		/// Report title for the full record list; the report titles that follow are the narrower
		/// ones.
		/// </summary>
		public static string getTituloReporteGeneral()
		{
			switch(language)
			{
				case ENGLISH:
					return "All blood pressure records";
				case SPANISH:
					return "Todas las lecturas de presion arterial";
					
				default:
					return "All blood pressure records";
			}
		}
		/// <summary>
		/// Column label; getValueHour is the field name used in validation messages.
		/// </summary>
		public static string getLabelTimeLabel()
		{
			switch(language)
			{
				case ENGLISH:
					return "Time";
				case SPANISH:
					return "Hora";
					
					default:
					return "Time";
			}
		}
		public static string getTituloReporte48Horas()
		{
			switch(language)
			{
				case ENGLISH:
					return "Records taken in the last 48 hours";
				case SPANISH:
					return "Lecturas tomadas en las ultimas 48 horas";
					
					default:
					return "Records taken in the last 48 hours";
			}
		}
		/// <summary>
		/// fecha is appended as given, so its format is whatever the caller passed. For example,
		/// "D" gives "Records taken on D".
		/// </summary>
		public static string getTituloReporteFechaEspecifica(string fecha)
		{
			switch(language)
			{
				case ENGLISH:
					return "Records taken on " + fecha;
				case SPANISH:
					return "Lecturas tomadas el " + fecha;
					
					default:
					return "Records taken on " + fecha;
			}
		}
		/// <summary>
		/// fecha1 and fecha2 are inserted in argument order with no check on which is earlier. For
		/// example, ("A", "B") gives "Records taken between A and B".
		/// </summary>
		public static string getTituloReporteIntervaloEspecifico(string fecha1,string fecha2)
		{
			switch(language)
			{
				case ENGLISH:
					return "Records taken between " + fecha1 + " and " + fecha2;
				case SPANISH:
					return "Lecturas entre " + fecha1 + " y " + fecha2;
				
				default:
					return "Records taken between " + fecha1 + " and " + fecha2;
			}
		}
		/// <summary>
		/// Heading above the four category names below.
		/// </summary>
		public static string getMessageClasificacionLecturas()
		{
			switch(language)
			{
				case ENGLISH:
					return "Classification of your blood pressure" ;
				case SPANISH:
					return "Clasificacion de su presion arterial";
				default:
					return "Classification of your blood pressure";
			}
		}
		/// <summary>
		/// Upper-case category names, one per level, in the same order as the classification
		/// sentences getMensajePresionNormal through getMensajeHipertension2.
		/// </summary>
		public static string getNombrePresionNormal()
		{
			switch(language)
			{
				case ENGLISH:
					return "NORMAL BLOOD PRESSURE";
				case SPANISH:
					return "PRESION ARTERIAL NORMAL";
				default:
					return "NORMAL BLOOD PRESSURE";
			}
		}
		public static string getNombrePrehipertension()
		{
			switch(language)
			{
				case ENGLISH:
					return "PREHYPERTENSION";
				case SPANISH:
					return "PREHIPERTENSION";
				default:
					return "PREHYPERTENSION";
			}
		}
		public static string getNombrehipertensionI()
		{
			switch(language)
			{
				case ENGLISH:
					return "HYPERTENSION STAGE I";
				case SPANISH:
					return "HIPERTENSION ESTADIO I";
				default:
					return "HYPERTENSION STAGE I";
			}
		}
		public static string getNombrehipertensionII()
		{
			switch(language)
			{
				case ENGLISH:
					return "HYPERTENSION STAGE II";
				case SPANISH:
					return "HIPERTENSION ESTADIO II";
				default:
					return "HYPERTENSION STAGE II";
			}
		}
		/// <summary>
		/// The count 2 is part of both literals, so changing the required number of records means
		/// editing these strings by hand.
		/// </summary>
		public static string getMessageNeedMoreRecords()
		{
			switch(language)
			{
				case ENGLISH:
					return "This operation requires at least 2 records";
				case SPANISH:
					return "Esta operacion requiere de por lo menos 2 lecturas";
				default:
					return "This operation requires at least 2 records";
			}
		}
		public static string getMessageNoRecords()
		{
			switch(language)
			{
				case ENGLISH:
					return "There are no blood pressure records entered yet";
				case SPANISH:
					return "Aun no se han ingresado lecturas de presion arterial";
				default:
					return "There are no blood pressure records entered yet";
			}
		}
		/// <summary>
		/// Message for a view that yields no records, as opposed to getMessageNoRecords for an
		/// empty file.
		/// </summary>
		public static string getMessageNoRecordsView()
		{
			switch(language)
			{
				case ENGLISH:
					return "There are no blood pressure records for this view, select a different view";
				case SPANISH:
					return "No existen lecturas de presion arterial para esta vista, seleccione una vista diferente";
				default:
					return "There are no blood pressure records for this view, select a different view";
			}
		}
		/// <summary>
		/// Returns the same strings as getEstadisticas in both languages. It ends with " : " so a
		/// subject can be appended.
		/// </summary>
		public static string getStats()
		{
			switch(language)
			{
				case ENGLISH:
					return "Stats for : ";
				case SPANISH:
					return "Estadisticas para : ";
				default:
					return "Stats for : ";
			}
		}
		/// <summary>
		/// Stat row labels ending in " : ", with the value appended directly. getLabelPresionMinima
		/// and getLabelPresionPromedio follow the same shape.
		/// </summary>
		public static string getLabelPresionMaxima()
		{
			switch(language)
			{
				case ENGLISH:
					return "Highest : ";
				case SPANISH:
					return "Valor maximo : ";
				default:
					return "Highest : ";
			}
		}
		public static string getLabelPresionMinima()
		{
			switch(language)
			{
				case ENGLISH:
					return "Lowest : ";
				case SPANISH:
					return "Valor minimo : ";
				default:
					return "Lowest : ";
			}
		}
		public static string getLabelPresionPromedio()
		{
			switch(language)
			{
				case ENGLISH:
					return "Average : ";
				case SPANISH:
					return "Promedio : ";
				default:
					return "Average : ";
			}
		}

		/// <summary>
		/// Same text as getStats in each branch; either getter gives identical output.
		/// </summary>
		public static string getEstadisticas()
		{
			switch(language)
			{
				case ENGLISH:
					return "Stats for : ";
				case SPANISH:
					return "Estadisticas para : ";
				default:
					return "Stats for : ";
			}
		}

		/// <summary>
		/// Range bounds for custom views. getLabelDate2 is the end label.
		/// </summary>
		public static string getLabelDate1()
		{
			switch(language)
			{
				case ENGLISH:
					return "Initial Date";
				case SPANISH:
					return "Fecha Inicial";
				default:
					return "Initial Date";
			}
		}
		public static string getLabelDate2()
		{
			switch(language)
			{
				case ENGLISH:
					return "Final Date";
				case SPANISH:
					return "Fecha Final";
				default:
					return "Final Date";
			}
		}
		public static string getLabelViewRecordsXHour()
		{
			switch(language)
			{
				case ENGLISH:
					return "Specify Time";
				case SPANISH:
					return "Especificar Hora";
				default:
					return "Specify Time";
			}
		}
		/// <summary>
		/// Heading for the time-of-day bounds that go with getLabelViewRecordsXHour.
		/// </summary>
		public static string getLabelTime()
		{
			switch(language)
			{
				case ENGLISH:
					return "Initial and Final Time";
				case SPANISH:
					return "Hora Inicial y Final";
				default:
					return "Initial and Final Time";
			}
		}

		/// <summary>
		/// Title of the single-date picker for averages.
		/// </summary>
		public static string getAveragesDateWindowTitle()
		{
			switch(language)
			{
				case ENGLISH:
					return "Select Date";
				case SPANISH:
					return "Seleccione la Fecha";
				default:
					return "Select Date";
			}
		}
		/// <summary>
		/// Heading for choosing a span of days to average.
		/// </summary>
		public static string getAveragesTimeInterval()
		{
			switch(language)
			{
				case ENGLISH:
					return "Select a Time Interval";
				case SPANISH:
					return "Obtener promedios de varios dias";
				default:
					return "Select a Time Interval";
			}
		}
		/// <summary>
		/// dt1 and dt2 are inserted in order. For example, ("A", "B") gives "Blood Pressure
		/// Averages Between A And B" in English and "Promedios de Presion Arterial Entre A y B" in
		/// Spanish.
		/// </summary>
		public static string getLabelAverages(string dt1,string dt2)
		{
			switch(language)
			{
				case ENGLISH:
					return "Blood Pressure Averages Between " + dt1 + " And " + dt2;
				case SPANISH:
					return "Promedios de Presion Arterial Entre " + dt1 + " y " + dt2;
				default:
					return "Blood Pressure Averages Between " + dt1 + " And " + dt2;
			}
		}
		/// <summary>
		/// Placeholder text for a date with no records in the averages view.
		/// </summary>
		public static string getLabelNoAverageForThisDate()
		{
			switch(language)
			{
				case ENGLISH:
					return "No records for this date";
				case SPANISH:
					return "No se ingresaron lecturas para esta fecha";
					
				default:
					return "No records for this date";
			}
		}
		/// <summary>
		/// Ends in a space so a name can follow directly.
		/// </summary>
		public static string getLabelGroupSetReminder()
		{
			switch(language)
			{
				case ENGLISH:
					return "Set Reminder for ";
				case SPANISH:
					return "Configurar Recordatorio para ";
					
				default:
					return "Set Reminder for ";
			}
		}
		/// <summary>
		/// Label for the first reminder mode, which uses a list of fixed daily times.
		/// </summary>
		public static string getLabelTakeBloodPressureDifferentTime()
		{
			switch(language)
			{
				case ENGLISH:
					return "Take blood pressure at a different time everyday";
				case SPANISH:
					return "Tomar presión arterial diariamente a diferentes horas";
					
					default:
					return "Take blood pressure at a different time everyday";
			}
		}
		/// <summary>
		/// Button caption for adding a daily time. getLabelHorarios labels the resulting list.
		/// </summary>
		public static string getLabelAddReminder()
		{
			switch(language)
			{
				case ENGLISH:
					return "Add time";
				case SPANISH:
					return "Agregar hora";
					
				default:
					return "Add time";
			}
		}
		/// <summary>
		/// Label for the second reminder mode, which repeats after a number of minutes;
		/// getLabelMinutesReminder labels its unit.
		/// </summary>
		public static string getLabelTakeBloodPressureInterval()
		{
			switch(language)
			{
				case ENGLISH:
					return "Take blood pressure every certain time interval";
				case SPANISH:
					return "Tomar presión arterial cada determinado intervalo de tiempo";
				default:
					return "Take blood pressure every certain time interval";
			}
		}
		public static string getLabelMinutesReminder()
		{
			switch(language)
			{
				case ENGLISH:
					return "Minutes";
				case SPANISH:
					return "Minutos";
					
				default:
					return "Minutes";
			}
		}
		public static string getLabelDelete()
		{
			switch(language)
			{
				case ENGLISH:
					return "Delete";
				case SPANISH:
					return "Eliminar";
					
				default:
					return "Delete";
			}
		}
		public static string getLabelHorarios()
		{
			switch(language)
			{
				case ENGLISH:
					return "Times Added";
				case SPANISH:
					return "Horarios Establecidos";
				default:
					return "Times Added";
			}
		}
		/// <summary>
		/// Validation text for a badly formed time. Parsing is not done here.
		/// </summary>
		public static string getMessageTimeFormatError()
		{
			switch(language)
			{
				case ENGLISH:
					return "The value provided for time is not valid";
				case SPANISH:
					return "El valor especificado para la hora no es valido";
				default:
					return "The value provided for time is not valid";
			}
		}

		/// <summary>
		/// Validation text for a time already in the list. No duplicate check is made here.
		/// </summary>
		public static string getMessageTimeValueRepeated()
		{
			switch(language)
			{
				case ENGLISH:
					return "The value provided for time already exists";
				case SPANISH:
					return "El valor especificado para la hora ya existe";
				default:
					return "The value provided for time already exists";
			}
		}

		/// <summary>
		/// name is spliced into the middle, and the sentence ends with a comma and a space, so more
		/// text is expected after it. For example, "P" gives "Blood Pressure Control Assistant
		/// reminds you that P has to take his/her blood pressure now, ". A null name leaves a
		/// double space.
		/// </summary>
		public static string getMessageRemind(string name)
		{
			switch(language)
			{
				case ENGLISH:
					return "Blood Pressure Control Assistant reminds you that " + name + " has to take his/her blood pressure now, ";
				case SPANISH:
					return "Blood Pressure Control Assistant le recuerda que " + name +" se debe tomar su presión arterial ahora mismo, ";
				default:
					return "Blood Pressure Control Assistant reminds you that " + name + " has to take his/her blood pressure now, ";
			}
		}
	}
}
