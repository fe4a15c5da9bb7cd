/*
 * Builds effect-manager tabs from the shell library, exports a selected plane or sphere layer as
 * an SCX event database, and edits the filter and sort settings of the selected tab's grid.
 * CreateEffectManagerFromLibrary checks the caliber and duration lists, asks for a target file,
 * writes the empty .efx resource to it and only then calls CreateEffectManagerTabFromLibrary. That
 * method opens the file's Effects table, adds one row for each shell and each caliber/duration
 * pair, and registers the grid both in a new tab keyed by the full path and in emList. The filter
 * and sort handlers expect the selected tab's first control to be the DataGrid_Visual placed there
 * by that method. They copy its stored settings into a dialog and write them back only when the
 * dialog returns OK.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace FX_Generator
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Methods

		#region Private

		#region Auxiliary Methods
		
		/// <summary>
		/// Reads calibers_int and durations_int in pairs by index j, so durations_int must be at
		/// least as long as calibers_int; the caller makes the two lengths equal. The number of
		/// rows added is the shell count times the pair count, so 3 shells and 2 pairs give 6 rows.
		/// The grid is added to emList only at the very end, so an early return leaves no partial
		/// registration.
		/// </summary>
		private void CreateEffectManagerTabFromLibrary(String filename, Int32[] calibers_int, Int32[] durations_int)
		{
			// Comprobamos si no existe un gestor de efectos con el mismo nombre de la base de datos que intentamos crear en la aplicacion
			for (int i = 0; i < this.emList.Count; i++)
			{
				// The check compares full paths without regard to case, so C:\A\x.efx and
				// c:\a\X.EFX count as the same manager; on a match nothing is opened or written.
				if (this.emList[i].databaseFilename.ToLower().Equals(filename.ToLower()))
				{
					MessageBox.Show(FX_Generator_Components.ToolFunctions.GetResourceMessage("MessageBox_SameEffectManagerOpenedError"), FX_Generator_Components.ToolFunctions.GetResourceMessage("MessageBox_Title"));
					return;
				}
			}
			
			// Extraemos el nombre del Effect Manager a titulo informativo
			String title = filename.Substring(filename.LastIndexOf("\\") + 1);
			
			// Preparamos el Effect Manager creando la fila del mismo en la tabla Effects en la base de datos destino
			FX_Generator_Components.DataGrid_Visual dataGrid_Visual = new FX_Generator_Components.DataGrid_Visual();
			// The grid writes into the Effects table of the file that was just created, so the
			// rows below end up in that file.
			dataGrid_Visual.OpenDatabase(filename, "Effects");
			dataGrid_Visual.Dock = DockStyle.Fill;
			dataGrid_Visual.parentForm = this;
			
			// Preparamos el dataArray con los campos vacios
			Object[] dataArray = new Object[dataGrid_Visual.GetColumnCount()];
			for (int i = 0; i < dataArray.Length; i++)
				dataArray[i] = null;
			
			// Vamos poniendo los campos del dataArray_Effect_Manager con la informacion del efecto segun la biblioteca de efectos
			for (int i = 0; i < this.effectsLibrary.ShellLibrary.GetShellCount(); i++)
			{
				// The command string is built once per shell and shared by all caliber/duration
				// rows of that shell.
				VSDSupport.Shell shell = this.effectsLibrary.ShellLibrary.GetShell(i);
				
				// Formamos un string que contiene el efecto que hay que escribir en el campo CALLFX
				String command = "shoot(" + shell.Name + "*" + shell.GetTestingColorString() + "*0*0)";
				
				// Each pair is written as a separate row with the same shell name, description and
				// command, and only the caliber and duration differ.
				for (int j = 0; j < calibers_int.Length; j++)
				{
					dataArray[1] = calibers_int[j];											// Column [1] of Effects Table (Caliber)
					// Whole seconds are multiplied by 100 and the leftover milliseconds are scaled
					// to 0..29 with integer division. For example, 2500 becomes 2*100 +
					// 500*30/1000 = 200 + 15 = 215, and 999 becomes 0 + 29 = 29.
					dataArray[4] = durations_int[j] / 1000 * 100 + (durations_int[j] % 1000) * 30 / 1000;			// Column [4] of Effects Table (Duration)
					dataArray[17] = command;												// Column [17] of Effects Table (Call Fx)
					
					// Names longer than 35 characters are cut to their first 35 characters for the
					// Ref column.
					if (shell.Name.Length <= 35)
						dataArray[2] = shell.Name;											// Column [2] of Effects Table (Ref)
					else
						dataArray[2] = shell.Name.Substring (0, 35);						// Column [2] of Effects Table (Ref)
					
					// Descriptions longer than 127 characters are cut to 127 for the Short Desc
					// column.
					if (shell.Description.Length <= 127)
						dataArray[5] = shell.Description;									// Column [5] of Effects Table (Short Desc)
					else
						dataArray[5] = shell.Description.Substring(0, 127);				// Column [5] of Effects Table (Short Desc)
					
					dataGrid_Visual.AddNewRow(dataArray);
				}
			}
			
			// The grid is refreshed once, after every row has been added, and not after each row.
			dataGrid_Visual.UpdateDataGrid();
				
			// Creamos un TabPage para añadirlo al EffectManager y contener alli el efecto de efecto.
			Infragistics.Win.UltraWinTabControl.UltraTab tab = this.EffectManager.Tabs.Add(filename, title);
			tab.TabPage.Controls.Add(dataGrid_Visual);
			
			// Hacemos que el nuevo tab se seleccione para mostrarse.
			this.EffectManager.SelectedTab = tab;
			
			// Registering here is what lets the duplicate-path check at the top of this method
			// reject a second open of the same file.
			this.emList.Add(dataGrid_Visual);
		}
		
		/// <summary>
		/// Runs the creation flow. If the dialog is cancelled, an input check fails or the file
		/// cannot be written, it returns before any tab is created.
		/// </summary>
		private void CreateEffectManagerFromLibrary()
		{
			CreateEffectManagerDialog cedf = new CreateEffectManagerDialog();
			
			if (cedf.ShowDialog() == DialogResult.OK)
			{
				// Comprobamos que el parametro caliber en formato String es correcto
				Int32[] calibers_int = GeneralFunctions.ConversionStringInValues(cedf.textBox_Calibers.Text, ",");
				Int32[] durations_int = GeneralFunctions.ConversionStringInValues(cedf.textBox_Durations.Text, ",");
				
				// This check runs before the save dialog, so bad input never leads to a file being
				// created.
				if (calibers_int == null || durations_int == null)
				{
					// El string de duracion o caliber introducido no es correcto
					MessageBox.Show(FX_Generator_Components.ToolFunctions.GetResourceMessage("MessageBox_DurationAndCaliberError"), FX_Generator_Components.ToolFunctions.GetResourceMessage("MessageBox_Title"));
					return;
				}
				
				// The lists are used pairwise, so "10,20" with "1000" is rejected here and never
				// reaches the index loop.
				if (calibers_int.Length != durations_int.Length)
				{
					// El string de duracion o caliber introducido no es correcto
					MessageBox.Show(FX_Generator_Components.ToolFunctions.GetResourceMessage("MessageBox_DurationsAndCalibersEqualError"), FX_Generator_Components.ToolFunctions.GetResourceMessage("MessageBox_Title"));
					return;
				}
				
				// Only the .efx extension is offered. The chosen path is later used both as the
				// database file and as the tab key.
				SaveFileDialog save_dialog = new SaveFileDialog();
                save_dialog.Filter = "Visual Show Director Effect Manager file (*.efx)|*.efx";
				if (save_dialog.ShowDialog() == DialogResult.OK)
				{
					// Obtenemos el filename.
					String filename = save_dialog.FileName;
					
					// Comprobamos si el Nombre de Efecto Manager ya existe en la aplicacion
					if (CheckEffectManagerTab(filename))
					{
						// This return happens before the FileStream is created, so a file that is
						// already open in a tab is not overwritten.
						MessageBox.Show(FX_Generator_Components.ToolFunctions.GetResourceMessage("MessageBox_AlreadyOpenedEffectManagerError"), FX_Generator_Components.ToolFunctions.GetResourceMessage("MessageBox_Title"));
						return;
					}
					
					/* Creamos el fichero .efx */
					FileStream fs = null;
					try
					{
						// FileMode.Create truncates an existing file, so choosing an existing .efx
						// replaces its contents with the empty template.
						fs = new FileStream(filename, FileMode.Create);
						// The embedded empty_efx bytes are the starting database that
						// CreateEffectManagerTabFromLibrary later opens and fills.
						byte[] emptyEffectManager = global::FX_Generator.Properties.Resources.empty_efx;
						
						fs.Write(emptyEffectManager, 0, emptyEffectManager.Length);
						fs.Close();
					}
					catch (Exception exc)
					{
						// If the write fails, the stream is closed if it was opened, the exception
						// is logged and shown, and the method returns, so no tab is created for a
						// file that may be only partly written.
						if (fs != null)
							fs.Close();
						this.Log.ErrorFormat("An unexpected exception was caught creating the new .efx file! {0}", exc.ToString());
						System.Windows.Forms.MessageBox.Show(String.Format("An unexpected exception was caught creating the new .efx file! {0}", exc.ToString()));
						return;
					}
					
					/* Creamos el Effect Manager y lo añadimos a la aplicacion en formato Tab de la forma estandar...*/
					CreateEffectManagerTabFromLibrary(filename, calibers_int, durations_int);
				}
			}
		}
		
		#endregion
		
		#region Inherited Events
		
		/// <summary>
		/// Acts only when a layer is selected and its ID is not 0. Among those, only SPHERE and
		/// PLANE layers are exported, and other layer types do nothing.
		/// </summary>
		private void exportLayerAsSCXToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Slave Layer selecionada
            VSDSupport.Layer layer = this.effectTreeStructure_Viewer.GetSelectedLayer();
			if (layer != null && layer.ID != 0)
			{
                if (layer.type == VSDSupport.LAYER_TYPE.SPHERE || layer.type == VSDSupport.LAYER_TYPE.PLANE)
                {
                    ExportSCXLayerForm eslf = new ExportSCXLayerForm();
                    if (eslf.ShowDialog() == DialogResult.OK)
                    {
                        String destinationFilename = eslf.destinationFilename_ultraTextEditor.Text;
                        // FileMode.Create overwrites any existing file at the chosen path with the
                        // template written below.
                        FileStream outputFileStream = new FileStream(destinationFilename, FileMode.Create);

                        BinaryWriter bw = new BinaryWriter(outputFileStream);

						// Obtenemos los datos de SCX template
                        try
                        {
                            // The SCX template is written and the writer is closed in finally
                            // before OpenDatabase reads the same file, so the database opens on a
                            // complete template.
                            bw.Write(VSDComponents.SCXTemplate.content);
                            bw.Flush();
                        }
                        finally
                        {
                            bw.Close();
                        }
						
                        FX_Generator_Components.DataGrid_Visual dataGrid_Visual = new FX_Generator_Components.DataGrid_Visual();									// Creamos un DataGrid_Visual auxiliar
                        // All dialog numbers go through VSDSupport.General.ToInt32. The same time
                        // fields, position, duration and visual reference are copied into every
                        // particle row.
                        Int32 hh = VSDSupport.General.ToInt32(eslf.hh_ultraTextEditor.Text);
                        Int32 mm = VSDSupport.General.ToInt32(eslf.mm_ultraTextEditor.Text);
                        Int32 ss = VSDSupport.General.ToInt32(eslf.ss_ultraTextEditor.Text);
                        Int32 ff = VSDSupport.General.ToInt32(eslf.ff_ultraTextEditor.Text);
                        Int32 pft = VSDSupport.General.ToInt32(eslf.pft_ultraTextEditor.Text);
                        String pos = eslf.pos_ultraTextEditor.Text;
                        Int32 duration = VSDSupport.General.ToInt32(eslf.duration_ultraTextEditor.Text);									// En milisegundos
                        String visualReference = eslf.visualReference_ultraTextEditor.Text;
                        Int32 patternWidth = VSDSupport.General.ToInt32(eslf.patternWidth_ultraTextEditor.Text);							// En centimetros
                        Int32 patternHeight = VSDSupport.General.ToInt32(eslf.patternHeight_ultraTextEditor.Text);						// En centimetros
                        Int32 shootingHeight = VSDSupport.General.ToInt32(eslf.shootingHeight_ultraTextEditor.Text);					// En centimetros
                        // The Events table of the new file receives one row for each particle, and
                        // CloseDatabase ends the export after the loops.
                        dataGrid_Visual.OpenDatabase(destinationFilename, "Events");                                    // Cargamos la nueva DB desde el disco y fijamos la tabla de Events (primera que crea el sistema)

                        // Planos
                        if (layer.type == VSDSupport.LAYER_TYPE.PLANE)
                        {
                            VSDSupport.PlaneLayer planeLayer = (VSDSupport.PlaneLayer)layer;
                            List<VSDSupport.LayerParticle> particles = planeLayer.particles;

                            for (int i = 0; i < particles.Count; i++)
                            {
                                VSDSupport.LayerParticle particle = particles[i];
                                
                                // Particle x and y are scaled by the pattern width and height in
                                // centimetres, and pos_xy is the horizontal distance from the
                                // origin to that point.
                                float offsetX = particle.x * patternWidth;
                                float offsetY = particle.y * patternHeight;
                                float pos_xy = (float)Math.Sqrt((offsetX * offsetX) + (offsetY * offsetY));
                                
                                // Pan is the direction of the offset in degrees, truncated toward
                                // zero, so it starts in -180..180.
                                int pan = (int)(Math.Atan2(offsetY, offsetX) * 180 / (float)Math.PI);
                                // Tilt is the angle whose opposite side is sqrt(h² - d²) and
                                // adjacent side is d. With shootingHeight 100 and offset (30, 40),
                                // d = 50, so pan = 53 and tilt = atan2(86.6, 50) = 60. When d
                                // reaches or passes the height, Math.Max clamps the square root to
                                // 0 and tilt becomes 0.
                                int tilt = (int)(Math.Atan2(Math.Sqrt(Math.Max(0, shootingHeight * shootingHeight - pos_xy * pos_xy)), pos_xy) * 180 / (float)Math.PI);

                                // Adecuamos los angulos al formato del VSD ( de -179 a 360)
                                while (pan < 0)
                                    pan += 360;
                                // Together with the loop above, this keeps pan in 0..359. For
                                // example, -90 becomes 270 and -180 becomes 180.
                                while (pan > 359)
                                    pan -= 360;
                                // Negative tilt is wrapped by adding 360, so -30 becomes 330.
                                while (tilt < 0)
                                    tilt += 360;
                                while (tilt > 359)
                                    tilt += 360;
                                
                                // A new array is made for each particle, and columns are found by
                                // name, so the column order of the template does not matter here.
                                // Columns that are not named stay null.
                                Object[] dataArray = new Object[dataGrid_Visual.GetColumnCount()];
								for (int j = 0; j < dataArray.Length; j++)
									dataArray[j] = null;
								
								dataArray[dataGrid_Visual.GetColumnIndex("PAN")] 				= pan.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("TILT")] 				= tilt.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("HH")] 				= hh.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("MM")] 				= mm.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("SS")] 				= ss.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("FF")] 				= ff.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("PFT")]				= pft.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("POS")] 				= pos;
								dataArray[dataGrid_Visual.GetColumnIndex("QTY")] 				= "1";
								// CAL gets the shooting height and DUR gets the duration in
								// milliseconds, both as integers, while PAN, TILT and the time
								// fields are stored as strings.
								dataArray[dataGrid_Visual.GetColumnIndex("CAL")] 				= shootingHeight;
								dataArray[dataGrid_Visual.GetColumnIndex("DUR")] 				= duration;
								dataArray[dataGrid_Visual.GetColumnIndex("VISUALREFERENCE")] 	= visualReference;
                                
								dataGrid_Visual.AddNewRow(dataArray);
								
                            }

                        }
                        else
                        // Esfera
                        if (layer.type == VSDSupport.LAYER_TYPE.SPHERE)
                        {
                            VSDSupport.SphereLayer sphereLayer = (VSDSupport.SphereLayer)layer;
                            List<VSDSupport.LayerParticle> particles = sphereLayer.particles;

                            for (int i = 0; i < particles.Count; i++)
                            {
                                VSDSupport.LayerParticle particle = particles[i];
                                
                                // For spheres, pan is the direction in the x-z plane and tilt is
                                // the elevation of y over the horizontal distance, so tilt starts
                                // in -90..90. For a particle at (0, 1, 1), pan = atan2(1, 0) = 90,
                                // the horizontal distance is 1 and tilt = atan2(1, 1) = 45.
                                int pan = (int)(Math.Atan2(particle.z, particle.x) * 180 / (float)Math.PI);
                                float horizontalDistance = (float)Math.Sqrt((particle.x * particle.x) + (particle.z * particle.z));
                                int tilt = (int)(Math.Atan2(particle.y, horizontalDistance) * 180 / (float)Math.PI);
                                
                                // Adecuamos los angulos al formato del VSD ( de -179 a 360)
                                while (pan < 0)
                                    pan += 360;
                                // Pan is brought into 0..359 in the same way as for planes, so -45
                                // becomes 315.
                                while (pan > 359)
                                    pan -= 360;
                                // Downward tilts wrap into 270..359, so -45 becomes 315.
                                while (tilt < 0)
                                    tilt += 360;
                                while (tilt > 359)
                                    tilt += 360;
                                
                                // The row layout matches the plane branch, so both layer types
                                // produce the same Events columns.
                                Object[] dataArray = new Object[dataGrid_Visual.GetColumnCount()];
								for (int j = 0; j < dataArray.Length; j++)
									dataArray[j] = null;
								
								dataArray[dataGrid_Visual.GetColumnIndex("PAN")] 				= pan.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("TILT")] 				= tilt.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("HH")] 				= hh.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("MM")] 				= mm.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("SS")] 				= ss.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("FF")] 				= ff.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("PFT")]				= pft.ToString();
								dataArray[dataGrid_Visual.GetColumnIndex("POS")] 				= pos;
								dataArray[dataGrid_Visual.GetColumnIndex("QTY")] 				= "1";
								dataArray[dataGrid_Visual.GetColumnIndex("CAL")] 				= shootingHeight;
								dataArray[dataGrid_Visual.GetColumnIndex("DUR")] 				= duration;
								dataArray[dataGrid_Visual.GetColumnIndex("VISUALREFERENCE")] 	= visualReference;
								
								dataGrid_Visual.AddNewRow(dataArray);
                            }

                        }

                        // Cerramos
                        dataGrid_Visual.CloseDatabase();
                    }
                }
            }
		}
		
		#endregion
		
		#region Own
		
		/// <summary>
		/// Does nothing when no tab is selected. The cast to DataGrid_Visual depends on the tab
		/// page holding the grid as its first control.
		/// </summary>
		private void FilterEffectsManager()
		{
			// Seleccion Effect Manager
			if (this.EffectManager.SelectedTab != null)
			{
				// Seleccion Viewer de Data Grid seleccionado
				FX_Generator_Components.DataGrid_Visual selectedDataGrid = (FX_Generator_Components.DataGrid_Visual)this.EffectManager.SelectedTab.TabPage.Controls[0];
				
				FX_Generator_Components.EMFilterForm effectManagerFilter = new FX_Generator_Components.EMFilterForm();
				// Each range pair is loaded into the dialog only when its field flag is set, so an
				// unchecked field opens with the dialog's own default text.
				effectManagerFilter.applyFilter_checkBox.Checked = selectedDataGrid.currentFilter.applyFilter;
				
				effectManagerFilter.fieldType_ultraCheckEditor.Checked = selectedDataGrid.currentFilter.typeFilter;
				if (selectedDataGrid.currentFilter.typeFilter)
				{
					effectManagerFilter.typeFrom_comboBox.Text = selectedDataGrid.currentFilter.typeFilterStart;
					effectManagerFilter.typeTo_comboBox.Text = selectedDataGrid.currentFilter.typeFilterFinish;
				}
				
				effectManagerFilter.fieldCaliber_ultraCheckEditor.Checked = selectedDataGrid.currentFilter.caliberFilter;
				if (selectedDataGrid.currentFilter.caliberFilter)
				{
					effectManagerFilter.caliberFrom_textBox.Text = selectedDataGrid.currentFilter.caliberFilterStart.ToString();
					effectManagerFilter.caliberTo_textBox.Text = selectedDataGrid.currentFilter.caliberFilterFinish.ToString();
				}
				
				effectManagerFilter.fieldDuration_ultraCheckEditor.Checked = selectedDataGrid.currentFilter.durationFilter;
				if (selectedDataGrid.currentFilter.durationFilter)
				{
					effectManagerFilter.durationFrom_textBox.Text = selectedDataGrid.currentFilter.durationFilterStart.ToString();
					effectManagerFilter.durationTo_textBox.Text = selectedDataGrid.currentFilter.durationFilterFinish.ToString();
				}
				
				effectManagerFilter.fieldEffectDescription_ultraCheckEditor.Checked = selectedDataGrid.currentFilter.effectDescriptionFilter;
				if (selectedDataGrid.currentFilter.effectDescriptionFilter)
				{
					effectManagerFilter.effectDescriptionFrom_comboBox.Text = selectedDataGrid.currentFilter.effectDescriptionFilterStart;
					effectManagerFilter.effectDescriptionTo_comboBox.Text = selectedDataGrid.currentFilter.effectDescriptionFilterFinish;
				}
				
				effectManagerFilter.fieldRef_ultraCheckEditor.Checked = selectedDataGrid.currentFilter.refFilter;
				if (selectedDataGrid.currentFilter.refFilter)
				{
					effectManagerFilter.refFrom_comboBox.Text = selectedDataGrid.currentFilter.refFilterStart;
					effectManagerFilter.refTo_comboBox.Text = selectedDataGrid.currentFilter.refFilterFinish;
				}
				
				effectManagerFilter.fieldMfg_ultraCheckEditor.Checked = selectedDataGrid.currentFilter.mfgFilter;
				if (selectedDataGrid.currentFilter.mfgFilter)
				{
					effectManagerFilter.mfgFrom_comboBox.Text = selectedDataGrid.currentFilter.mfgFilterStart;
					effectManagerFilter.mfgTo_comboBox.Text = selectedDataGrid.currentFilter.mfgFilterFinish;
				}
				
				effectManagerFilter.fieldVisualReference_ultraCheckEditor.Checked = selectedDataGrid.currentFilter.visualReferenceFilter;
				if (selectedDataGrid.currentFilter.visualReferenceFilter)
				{
					effectManagerFilter.visualReferenceFrom_comboBox.Text = selectedDataGrid.currentFilter.visualReferenceFilterStart;
					effectManagerFilter.visualReferenceTo_comboBox.Text = selectedDataGrid.currentFilter.visualReferenceFilterFinish;
				}
				
				// Cancel leaves currentFilter as it was. On OK every flag and every range value is
				// copied back, including ranges of fields left unchecked.
				if (effectManagerFilter.ShowDialog() == DialogResult.OK)
				{
					// Actualizamos el Filtro/Sort Manager del DataGrid seleccionado
					selectedDataGrid.currentFilter.applyFilter = effectManagerFilter.applyFilter_checkBox.Checked;
				
					selectedDataGrid.currentFilter.typeFilter = effectManagerFilter.fieldType_ultraCheckEditor.Checked;
					selectedDataGrid.currentFilter.typeFilterStart = effectManagerFilter.typeFrom_comboBox.Text;
					selectedDataGrid.currentFilter.typeFilterFinish = effectManagerFilter.typeTo_comboBox.Text;
					
					selectedDataGrid.currentFilter.caliberFilter = effectManagerFilter.fieldCaliber_ultraCheckEditor.Checked;
					// Caliber and duration ranges are parsed to integers, and the other ranges are
					// kept as combo-box text.
					selectedDataGrid.currentFilter.caliberFilterStart = VSDSupport.General.ToInt32(effectManagerFilter.caliberFrom_textBox.Text);
					selectedDataGrid.currentFilter.caliberFilterFinish = VSDSupport.General.ToInt32(effectManagerFilter.caliberTo_textBox.Text);
					
					selectedDataGrid.currentFilter.durationFilter = effectManagerFilter.fieldDuration_ultraCheckEditor.Checked;
					selectedDataGrid.currentFilter.durationFilterStart = VSDSupport.General.ToInt32(effectManagerFilter.durationFrom_textBox.Text);
					selectedDataGrid.currentFilter.durationFilterFinish = VSDSupport.General.ToInt32(effectManagerFilter.durationTo_textBox.Text);
					
					selectedDataGrid.currentFilter.effectDescriptionFilter = effectManagerFilter.fieldEffectDescription_ultraCheckEditor.Checked;
					selectedDataGrid.currentFilter.effectDescriptionFilterStart = effectManagerFilter.effectDescriptionFrom_comboBox.Text;
					selectedDataGrid.currentFilter.effectDescriptionFilterFinish = effectManagerFilter.effectDescriptionTo_comboBox.Text;
					
					selectedDataGrid.currentFilter.refFilter = effectManagerFilter.fieldRef_ultraCheckEditor.Checked;
					selectedDataGrid.currentFilter.refFilterStart = effectManagerFilter.refFrom_comboBox.Text;
					selectedDataGrid.currentFilter.refFilterFinish = effectManagerFilter.refTo_comboBox.Text;
					
					selectedDataGrid.currentFilter.mfgFilter = effectManagerFilter.fieldMfg_ultraCheckEditor.Checked;
					selectedDataGrid.currentFilter.mfgFilterStart = effectManagerFilter.mfgFrom_comboBox.Text;
					selectedDataGrid.currentFilter.mfgFilterFinish = effectManagerFilter.mfgTo_comboBox.Text;
					
					selectedDataGrid.currentFilter.visualReferenceFilter = effectManagerFilter.fieldVisualReference_ultraCheckEditor.Checked;
					selectedDataGrid.currentFilter.visualReferenceFilterStart = effectManagerFilter.visualReferenceFrom_comboBox.Text;
					selectedDataGrid.currentFilter.visualReferenceFilterFinish = effectManagerFilter.visualReferenceTo_comboBox.Text;
					
					// The new filter takes effect on the grid only through this refresh.
					selectedDataGrid.UpdateDataGrid();
				}
			}
		}
	
		/// <summary>
		/// Works like FilterEffectsManager, but with eight flags: one apply flag and seven field
		/// flags, and no ranges. Cancel leaves currentSort unchanged.
		/// </summary>
		private void SortEffectsManager()
		{
			// Seleccion Effect Manager
			if (this.EffectManager.SelectedTab != null)
			{
				// Seleccion Viewer de Data Grid seleccionado
				FX_Generator_Components.DataGrid_Visual selectedDataGrid = (FX_Generator_Components.DataGrid_Visual)this.EffectManager.SelectedTab.TabPage.Controls[0];
				
				FX_Generator_Components.EMSortForm effectManagerSort = new FX_Generator_Components.EMSortForm();
				
				effectManagerSort.applySort_checkBox.Checked = selectedDataGrid.currentSort.applySort;
				effectManagerSort.fieldType_checkBox.Checked = selectedDataGrid.currentSort.sortType;
				effectManagerSort.fieldCaliber_checkBox.Checked = selectedDataGrid.currentSort.sortCaliber;
				effectManagerSort.fieldDuration_checkBox.Checked = selectedDataGrid.currentSort.sortDuration;
				effectManagerSort.fieldEffectDescription_checkBox.Checked = selectedDataGrid.currentSort.sortEffectDescription;
				effectManagerSort.fieldRef_checkBox.Checked = selectedDataGrid.currentSort.sortRef;
				effectManagerSort.fieldMfg_checkBox.Checked = selectedDataGrid.currentSort.sortMfg;
				effectManagerSort.fieldVisualReference_checkBox.Checked = selectedDataGrid.currentSort.sortVisualReference;
				
				if (effectManagerSort.ShowDialog() == DialogResult.OK)
				{
					// Actualizamos el Filtro/Sort Manager del DataGrid seleccionado
					selectedDataGrid.currentSort.applySort = effectManagerSort.applySort_checkBox.Checked;
					selectedDataGrid.currentSort.sortType = effectManagerSort.fieldType_checkBox.Checked;
					selectedDataGrid.currentSort.sortCaliber = effectManagerSort.fieldCaliber_checkBox.Checked;
					selectedDataGrid.currentSort.sortDuration = effectManagerSort.fieldDuration_checkBox.Checked;
					selectedDataGrid.currentSort.sortEffectDescription = effectManagerSort.fieldEffectDescription_checkBox.Checked;
					selectedDataGrid.currentSort.sortRef = effectManagerSort.fieldRef_checkBox.Checked;
					selectedDataGrid.currentSort.sortMfg = effectManagerSort.fieldMfg_checkBox.Checked;
					selectedDataGrid.currentSort.sortVisualReference = effectManagerSort.fieldVisualReference_checkBox.Checked;
					
					// The grid is refreshed only after all sort flags have been written back.
					selectedDataGrid.UpdateDataGrid();
				}
			}
		}
		
		#endregion
		
		#endregion
		
		#region Protected
		
		/// <summary>
		/// Child components are disposed only when disposing is true. The base Dispose runs in both
		/// cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion
		
		#endregion
		
	}
}
