/*
 * Front-desk table screen: table actions start from either the list view (cmbType1 index 2, using
 * lvTable's selected item) or the button panel (lpTable, using selectButton). Both paths pass the
 * table ID to SelectTable. SelectTable reads the table's open type and state from SQLite and
 * chains the modal dialogs for check-in, adding items, check-out or state setting. Each path then
 * refreshes the screen through GetTableInfo. Each table's comma-separated Tag holds its check-in
 * time, state, amount, type ID, InputID and a sixth field. Selection and the context menu read
 * that Tag, and strCom is a shared field that holds the SQL text for each query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
	public partial class Main : Form
	{
		/// <summary>
		/// Doubles every single quote so a value can sit inside a '...' SQL literal, and turns null
		/// into an empty string. For example, O'Neil becomes O''Neil.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Copies the first key box into the second, so setting txtKey1 (as the list selection
		/// does) also fills txtKey2.
		/// </summary>
		private void txtKey1_TextChanged(object sender, EventArgs e)
		{
			txtKey2.Text = txtKey1.Text;
		}
		
		/// <summary>
		/// A double-click opens the same workflow as the toolbar buttons but without their state
		/// checks; SelectTable chooses the dialog from the stored state. With no selection or an
		/// empty button panel it does nothing.
		/// </summary>
		private void lvTable_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Index 2 of cmbType1 is list-view mode; every other index uses the button panel
				// and the last button recorded in selectButton.
				if (cmbType1.SelectedIndex == 2)
				{
					if (lvTable.SelectedItems.Count == 0)
						return;
					
					SelectTable(lvTable.SelectedItems[0].Name);
				}
				else
				{
					if (lpTable.Controls.Count == 0)
						return;
	
					SelectTable(selectButton.Name);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Picks and chains dialogs from two values: OpenType of the table's type and TableState of
		/// the table. Wherever GetTableInfo is reached, the table display is reloaded after the
		/// chain ends. A table ID with no matching row returns silently.
		/// </summary>
		private void SelectTable(string tableID)
		{
			try
			{
				// The subquery reads OpenType from TBTableType through the table's TableType. Both
				// columns come back as one row keyed by TableID.
				strCom = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,TableState FROM TBTableList WHERE TableID='" + SqlText(tableID) + "'";
				DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
				if (dt.Rows.Count == 0)
					return;
				
				// State "4" is handled before the open type is looked at, so such a table only
				// ever gets the SetState dialog. The screen refreshes unless that dialog returns
				// No.
				if (dt.Rows[0]["TableState"].ToString().Trim() == "4")
				{
					// Before each modal dialog, hotkey IDs 200 to 600 on this form's handle are
					// released; the same block is repeated before every dialog in the chains
					// below.
					HotKey.UnregisterHotKey(this.Handle, 200);
					HotKey.UnregisterHotKey(this.Handle, 300);
					HotKey.UnregisterHotKey(this.Handle, 400);
					HotKey.UnregisterHotKey(this.Handle, 500);
					HotKey.UnregisterHotKey(this.Handle, 600);
					
					using (ChangeStateS f = new ChangeStateS(tableID))
					if (f.ShowDialog() != DialogResult.No)
						GetTableInfo();
					
					return;
				}
				
				DialogResult result;
				// OpenType "0" uses the CheckInS, AddConsumS and CheckOutS chain chosen by state.
				// Any other open type goes straight to AddConsumA or AddConsumB.
				if (dt.Rows[0]["OpenType"].ToString().Trim() == "0")
				{
					if (dt.Rows[0]["TableState"].ToString().Trim() == "1")
					{
						HotKey.UnregisterHotKey(this.Handle, 200);
						HotKey.UnregisterHotKey(this.Handle, 300);
						HotKey.UnregisterHotKey(this.Handle, 400);
						HotKey.UnregisterHotKey(this.Handle, 500);
						HotKey.UnregisterHotKey(this.Handle, 600);
						
						// State "1": if CheckInS returns No, the screen only refreshes. If it
						// returns OK, AddConsumS opens with "0". Any other result ends without a
						// refresh.
						using (CheckInS frm = new CheckInS(tableID, "1"))
						result = frm.ShowDialog();
				        if (result == DialogResult.No)
							GetTableInfo();
				        else
				        {
				        	if (result == DialogResult.OK)
				        	{
				        		HotKey.UnregisterHotKey(this.Handle, 200);
								HotKey.UnregisterHotKey(this.Handle, 300);
								HotKey.UnregisterHotKey(this.Handle, 400);
								HotKey.UnregisterHotKey(this.Handle, 500);
								HotKey.UnregisterHotKey(this.Handle, 600);
								
				        		// In every chain, No from AddConsumS leads on to CheckOutS; any
				        		// other result just refreshes. CheckOutS refreshes the screen
				        		// unless it also returns No.
				        		using (AddConsumS frm = new AddConsumS(tableID, "0"))
				        		if (frm.ShowDialog() == DialogResult.No)
				        		{
				        			HotKey.UnregisterHotKey(this.Handle, 200);
									HotKey.UnregisterHotKey(this.Handle, 300);
									HotKey.UnregisterHotKey(this.Handle, 400);
									HotKey.UnregisterHotKey(this.Handle, 500);
									HotKey.UnregisterHotKey(this.Handle, 600);
									
				        			// This check-out step ends the state-1 chain; a No from
				        			// CheckOutS leaves the screen unrefreshed.
				        			using (CheckOutS frmCheckOut = new CheckOutS(tableID))
				        			if (frmCheckOut.ShowDialog() != DialogResult.No)
					        			GetTableInfo();
				        		}
				        		else
					        		GetTableInfo();
				        	}
				        }
					}
				    else if (dt.Rows[0]["TableState"].ToString().Trim() == "2")
				    {
				    	// State "2" skips check-in and opens AddConsumS with "1" directly, then
				    	// follows the same check-out rule.
				    	HotKey.UnregisterHotKey(this.Handle, 200);
						HotKey.UnregisterHotKey(this.Handle, 300);
						HotKey.UnregisterHotKey(this.Handle, 400);
						HotKey.UnregisterHotKey(this.Handle, 500);
						HotKey.UnregisterHotKey(this.Handle, 600);
						
				    	using (AddConsumS frm = new AddConsumS(tableID, "1"))
				    	if (frm.ShowDialog() == DialogResult.No)
				        {
				    		HotKey.UnregisterHotKey(this.Handle, 200);
							HotKey.UnregisterHotKey(this.Handle, 300);
							HotKey.UnregisterHotKey(this.Handle, 400);
							HotKey.UnregisterHotKey(this.Handle, 500);
							HotKey.UnregisterHotKey(this.Handle, 600);
							
	        				using (CheckOutS frmCheckOut = new CheckOutS(tableID))
	        				if (frmCheckOut.ShowDialog() != DialogResult.No)
		        				GetTableInfo();
				        }
				        else
					        GetTableInfo();
				    }
				    else if (dt.Rows[0]["TableState"].ToString().Trim() == "3")
				    {
				    	// State "3" first opens CheckInB. OK leads to AddConsumS with "1". No
				    	// falls back to the CheckInS chain used for state 1. Any other result only
				    	// refreshes.
				    	HotKey.UnregisterHotKey(this.Handle, 200);
						HotKey.UnregisterHotKey(this.Handle, 300);
						HotKey.UnregisterHotKey(this.Handle, 400);
						HotKey.UnregisterHotKey(this.Handle, 500);
						HotKey.UnregisterHotKey(this.Handle, 600);
						
				    	using (CheckInB frm = new CheckInB(tableID))
				    	result = frm.ShowDialog();
				        if (result == DialogResult.OK)
			    		{
				    		HotKey.UnregisterHotKey(this.Handle, 200);
							HotKey.UnregisterHotKey(this.Handle, 300);
							HotKey.UnregisterHotKey(this.Handle, 400);
							HotKey.UnregisterHotKey(this.Handle, 500);
							HotKey.UnregisterHotKey(this.Handle, 600);
							
				    		using (AddConsumS frm = new AddConsumS(tableID, "1"))
				    		if (frm.ShowDialog() == DialogResult.No)
					        {
				    			HotKey.UnregisterHotKey(this.Handle, 200);
								HotKey.UnregisterHotKey(this.Handle, 300);
								HotKey.UnregisterHotKey(this.Handle, 400);
								HotKey.UnregisterHotKey(this.Handle, 500);
								HotKey.UnregisterHotKey(this.Handle, 600);
								
		        				using (CheckOutS frmCheckOut = new CheckOutS(tableID))
		        				if (frmCheckOut.ShowDialog() != DialogResult.No)
			        				GetTableInfo();
					        }
					        else
						        GetTableInfo();
			    		}
				        else if (result == DialogResult.No)
				    	{
				        	// This fallback repeats the state-1 chain. Here, though, a No from
				        	// CheckInS ends without a refresh, and only OK goes on to AddConsumS
				        	// with "0".
				        	HotKey.UnregisterHotKey(this.Handle, 200);
							HotKey.UnregisterHotKey(this.Handle, 300);
							HotKey.UnregisterHotKey(this.Handle, 400);
							HotKey.UnregisterHotKey(this.Handle, 500);
							HotKey.UnregisterHotKey(this.Handle, 600);
							
				        	using (CheckInS frm = new CheckInS(tableID, "1"))
				        	result = frm.ShowDialog();
					        if (result != DialogResult.No)
					        {
					        	if (result == DialogResult.OK)
					        	{
					        		HotKey.UnregisterHotKey(this.Handle, 200);
									HotKey.UnregisterHotKey(this.Handle, 300);
									HotKey.UnregisterHotKey(this.Handle, 400);
									HotKey.UnregisterHotKey(this.Handle, 500);
									HotKey.UnregisterHotKey(this.Handle, 600);
									
				        			using (AddConsumS frm = new AddConsumS(tableID, "0"))
				        			if (frm.ShowDialog() == DialogResult.No)
					        		{
				        				HotKey.UnregisterHotKey(this.Handle, 200);
										HotKey.UnregisterHotKey(this.Handle, 300);
										HotKey.UnregisterHotKey(this.Handle, 400);
										HotKey.UnregisterHotKey(this.Handle, 500);
										HotKey.UnregisterHotKey(this.Handle, 600);
										
					        			using (CheckOutS frmCheckOut = new CheckOutS(tableID))
					        			if (frmCheckOut.ShowDialog() != DialogResult.No)
						        			GetTableInfo();
					        		}
					        		else
						        		GetTableInfo();
					        	}
					        }
					    }
				        else
					    	GetTableInfo();
				    }
				}
				else
				{
				    // For open types other than "0", ParamInfo.ISDIRECTLY picks the dialog: "0"
				    // gives AddConsumB, anything else gives AddConsumA. Both branches refresh
				    // whatever the dialog returns.
				    if (ParamInfo.ISDIRECTLY=="0")
		            {
				    	HotKey.UnregisterHotKey(this.Handle, 200);
						HotKey.UnregisterHotKey(this.Handle, 300);
						HotKey.UnregisterHotKey(this.Handle, 400);
						HotKey.UnregisterHotKey(this.Handle, 500);
						HotKey.UnregisterHotKey(this.Handle, 600);
						
				    	using (AddConsumB frm = new AddConsumB(tableID))
				    	if (frm.ShowDialog() == DialogResult.No) 
				            GetTableInfo();
					    else 
					        GetTableInfo();
				    }
				    else
				    {
				    	HotKey.UnregisterHotKey(this.Handle, 200);
						HotKey.UnregisterHotKey(this.Handle, 300);
						HotKey.UnregisterHotKey(this.Handle, 400);
						HotKey.UnregisterHotKey(this.Handle, 500);
						HotKey.UnregisterHotKey(this.Handle, 600);
						
				    	using (AddConsumA frm = new AddConsumA(tableID))
				    	if (frm.ShowDialog() == DialogResult.No)
				            GetTableInfo();
					    else 
					        GetTableInfo();
				    }
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Builds an empty table with the same eight column names the consumption query returns.
		/// Binding it to the grid clears old rows but keeps the columns in place.
		/// </summary>
		private DataTable EmptyTable()
		{
			DataTable dt = new DataTable();
			DataColumn dc = new DataColumn("GoodsName");
			dt.Columns.Add(dc);
			dc = new DataColumn("SPrice");
			dt.Columns.Add(dc);
			dc = new DataColumn("Counts");
			dt.Columns.Add(dc);
			dc = new DataColumn("Amount");
			dt.Columns.Add(dc);
			dc = new DataColumn("BuyFlag");
			dt.Columns.Add(dc);
			dc = new DataColumn("BuyTime");
			dt.Columns.Add(dc);
			dc = new DataColumn("InUser");
			dt.Columns.Add(dc);
			dc = new DataColumn("Memos");
			dt.Columns.Add(dc);

			return dt;
		}

		/// <summary>
		/// Check-in is allowed only when TableState is "1". With nothing selected it shows the
		/// table-number panel instead, with txtTable.Tag set to "1" to mark the action.
		/// </summary>
		private void btnCheckIn_Click(object sender, EventArgs e)
		{
			try
			{
				if (cmbType1.SelectedIndex == 2)
				{
					if (lvTable.SelectedItems.Count == 0)
					{
						pnlTable.Visible = true;
						txtTable.Tag = "1";
						txtTable.Text = "";
						txtTable.Focus();
						return;
					}

					// A NULL state shows the error message. Any state other than "1" shows the
					// idle-only warning. Only state "1" reaches SelectTable, which then runs the
					// state-1 chain.
					strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + SqlText(lvTable.SelectedItems[0].Name) + "'";
					object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
					if (obj is DBNull)
					{
						MessageBox.Show("餐台信息有误！");
						return;
					}
					
					if (obj.ToString() != "1")
					{
						MessageBox.Show("只能对待用中的餐台进行开台！");
						return;
					}

					SelectTable(lvTable.SelectedItems[0].Name);
					return;
				}

				if (lpTable.Controls.Count == 0)
				{
					pnlTable.Visible = true;
					txtTable.Tag = "1";
					txtTable.Text = "";
					txtTable.Focus();
					return;
				}

				strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + SqlText(selectButton.Name) + "'";
				object obState = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
				if (obState is DBNull)
				{
					MessageBox.Show("餐台信息有误！");
					return;
				}
				
				if (obState.ToString() != "1")
				{
					MessageBox.Show("只能对待用中的餐台进行开台！");
					return;
				}
				
				SelectTable(selectButton.Name);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Leaving the table-number box hides its panel and returns focus: to txtKey2 when pnlShow
		/// is visible, otherwise to txtKey1. The three click handlers below do the same.
		/// </summary>
		private void txtTable_Leave(object sender, EventArgs e)
		{
			pnlTable.Visible = false;
			if (pnlShow.Visible)
				txtKey2.Focus();
			else
				txtKey1.Focus();
		}

		private void toolStrip1_MouseClick(object sender, MouseEventArgs e)
		{
			pnlTable.Visible = false;
			if (pnlShow.Visible)
				txtKey2.Focus();
			else
				txtKey1.Focus();
		}

        private void tsArea_MouseClick(object sender, MouseEventArgs e)
		{
			pnlTable.Visible = false;
			if (pnlShow.Visible)
				txtKey2.Focus();
			else
				txtKey1.Focus();
		}

		private void lbCapion1_MouseClick(object sender, MouseEventArgs e)
		{
			pnlTable.Visible = false;
			if (pnlShow.Visible)
				txtKey2.Focus();
			else
				txtKey1.Focus();
		}

		/// <summary>
		/// Sets which of the seven menu items are visible from the Tag's sixth field (strV[5]) and
		/// the table state (strV[1]). The menu is cancelled when nothing is selected.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string[] strV;
			
			if (cmbType1.SelectedIndex == 2)
			{
				if (lvTable.SelectedItems.Count == 0)
				{
					e.Cancel = true;
					return;
				}

				strV = lvTable.SelectedItems[0].Tag.ToString().Split(',');
			}
			else
			{
				// In button mode, selectButton is set from the control the menu was opened on. The
				// menu actions below therefore act on that button.
				selectButton = (Button)contextMenuStrip1.SourceControl;
				if (lpTable.Controls.Count == 0)
				{
					e.Cancel = true;
					return;
				}

				strV = selectButton.Tag.ToString().Split(',');
			}
			
			// Sixth field "0": state 4 shows only item 5. State 1 shows items 1 and 5. State 2
			// shows items 0, 2, 3 and 4. State 3 shows only item 1.
			if (strV[5]=="0")
			{
				// This check stands apart from the if/else chain below it; that chain does not
				// match "4", so the visibility set here is kept.
				if (strV[1] == "4")
				{
					contextMenuStrip1.Items[0].Visible = false;
				    contextMenuStrip1.Items[1].Visible = false;
				    contextMenuStrip1.Items[2].Visible = false;
				    contextMenuStrip1.Items[3].Visible = false;
				    contextMenuStrip1.Items[4].Visible = false;
				    contextMenuStrip1.Items[5].Visible = true;
				    contextMenuStrip1.Items[6].Visible = false;
				}
				
			    if (strV[1] == "1")
			    {
			        contextMenuStrip1.Items[0].Visible = false;
			        contextMenuStrip1.Items[1].Visible = true;
			        contextMenuStrip1.Items[2].Visible = false;
			        contextMenuStrip1.Items[3].Visible = false;
			        contextMenuStrip1.Items[4].Visible = false;
				    contextMenuStrip1.Items[5].Visible = true;
				    contextMenuStrip1.Items[6].Visible = false;
			    }
			    else if (strV[1] == "2")
			    {
			        contextMenuStrip1.Items[0].Visible = true;
			        contextMenuStrip1.Items[1].Visible = false;
			        contextMenuStrip1.Items[2].Visible = true;
			        contextMenuStrip1.Items[3].Visible = true;
			        contextMenuStrip1.Items[4].Visible = true;
				    contextMenuStrip1.Items[5].Visible = false;
				    contextMenuStrip1.Items[6].Visible = false;
			    }
			    else if (strV[1] == "3")
			    {
			        contextMenuStrip1.Items[0].Visible = false;
			        contextMenuStrip1.Items[1].Visible = true;
			        contextMenuStrip1.Items[2].Visible = false;
			        contextMenuStrip1.Items[3].Visible = false;
			        contextMenuStrip1.Items[4].Visible = false;
				    contextMenuStrip1.Items[5].Visible = false;
				    contextMenuStrip1.Items[6].Visible = false;
			    }
			}
			else
			{
				// For any other sixth field, state 4 shows only item 5, state 1 hides all items,
				// and state 2 shows items 2, 3 and 6. States not listed leave the items as they
				// were last set.
				if (strV[1] == "4")
				{
					contextMenuStrip1.Items[0].Visible = false;
				    contextMenuStrip1.Items[1].Visible = false;
				    contextMenuStrip1.Items[2].Visible = false;
				    contextMenuStrip1.Items[3].Visible = false;
				    contextMenuStrip1.Items[4].Visible = false;
				    contextMenuStrip1.Items[5].Visible = true;
				    contextMenuStrip1.Items[6].Visible = false;
				}
				
			    if (strV[1] == "1")
			    {
			        contextMenuStrip1.Items[0].Visible = false;
			        contextMenuStrip1.Items[1].Visible = false;
			        contextMenuStrip1.Items[2].Visible = false;
			        contextMenuStrip1.Items[3].Visible = false;
			        contextMenuStrip1.Items[4].Visible = false;
				    contextMenuStrip1.Items[5].Visible = false;
				    contextMenuStrip1.Items[6].Visible = false;
			    }
			    else if (strV[1] == "2")
			    {
			        contextMenuStrip1.Items[0].Visible = false;
			        contextMenuStrip1.Items[1].Visible = false;
			        contextMenuStrip1.Items[2].Visible = true;
			        contextMenuStrip1.Items[3].Visible = true;
			        contextMenuStrip1.Items[4].Visible = false;
				    contextMenuStrip1.Items[5].Visible = false;
				    contextMenuStrip1.Items[6].Visible = true;
			    }
			}
		}

		/// <summary>
		/// Fills the detail fields and the dish grid for the selected list item. The grid is reset
		/// first, so a table that is not in state "2" shows no rows.
		/// </summary>
		private void lvTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (lvTable.SelectedItems.Count == 0)
					return;

				dgvList.DataSource = EmptyTable();
				
				// Tag fields: [0] check-in time, [1] state, [2] amount shown in txtAmount, [3]
				// table type ID used unquoted in the query, [4] InputID, and [5] the sixth field,
				// which picks how the dishes are looked up.
				string[] tagArray = lvTable.SelectedItems[0].Tag.ToString().Split(',');
				// ParamInfo.LANGUAGE_FLAG is appended to the text column names, so the combo, menu
				// and user names come from the column set that matches that flag.
				strCom = "SELECT BaseConsume,Service,(SELECT ItemText"+ ParamInfo.LANGUAGE_FLAG +" FROM TBComboList WHERE ListName='OpenType' AND ItemValue=OpenType) OpenType FROM TBTableType WHERE TypeID=" + tagArray[3];
		        DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
				if (dt.Rows.Count>0)
				{
					txtOpenType.Text = dt.Rows[0]["OpenType"].ToString();
					txtBaseConsume.Text = dt.Rows[0]["BaseConsume"].ToString();
					txtService.Text = dt.Rows[0]["Service"].ToString();
					txtCheckInTime.Text = "";
					txtAmount.Text = tagArray[2];
					
					// Removes a bracketed suffix from the item text to get the table ID; for
					// example, "A01 [x]" gives "A01". The ID must be in txtKey1 before the lookup
					// by TableID below.
					if (lvTable.SelectedItems[0].Text.IndexOf('[') > -1)
						txtKey1.Text = lvTable.SelectedItems[0].Text.Substring(0, lvTable.SelectedItems[0].Text.IndexOf('[')).Trim();
					else
						txtKey1.Text = lvTable.SelectedItems[0].Text.Trim();

					// Only state "2" shows the check-in time, formatted as day, hour and minute
					// with unit characters, and loads dishes.
					if (tagArray[1]=="2")
					{
						txtCheckInTime.Text = Convert.ToDateTime(tagArray[0]).ToString("dd日HH时mm分");
						
						// Sixth field "0" lists dishes of the single check-in in Tag field [4].
						// Otherwise it lists dishes of every TBCheckIn for this TableID where
						// IsSettle is not 1. Amount is SPrice × Counts × CountFlag; for example,
						// 12 × 3 × 1 = 36.
						if (tagArray[5]=="0")
							strCom = "SELECT (SELECT MenuName"+ ParamInfo.LANGUAGE_FLAG +" FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,"+
												"(SELECT ItemText"+ ParamInfo.LANGUAGE_FLAG +" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,BuyTime,(SELECT UserName"+ ParamInfo.LANGUAGE_FLAG +" FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,Memos "+
												"FROM TBConsumList "+
												"WHERE InputID='" + SqlText(tagArray[4]) + "'";
						else
							strCom = "SELECT (SELECT MenuName"+ ParamInfo.LANGUAGE_FLAG +" FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,"+
												"(SELECT ItemText"+ ParamInfo.LANGUAGE_FLAG +" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,BuyTime,(SELECT UserName"+ ParamInfo.LANGUAGE_FLAG +" FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,Memos "+
												"FROM TBConsumList WHERE InputID IN (SELECT InputID FROM TBCheckIn "+
												"WHERE TableID='" + SqlText(txtKey1.Text) + "' AND IsSettle<>1)";
						// The query's column aliases match EmptyTable's names, so the grid keeps
						// the same layout.
						dgvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strCom);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Adding dishes is allowed only when TableState is "2". The same rule is applied in
		/// SelectTable's state-2 branch. The entry panel is tagged "2" when no table is selected.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				if (cmbType1.SelectedIndex == 2)
				{
					if (lvTable.SelectedItems.Count == 0)
					{
						pnlTable.Visible = true;
						txtTable.Tag = "2";
						txtTable.Text = "";
						txtTable.Focus();
						return;
					}
					
					strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + SqlText(lvTable.SelectedItems[0].Name) + "'";
					object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
					if (obj is DBNull)
					{
						MessageBox.Show("餐台信息有误！");
						return;
					}
					
					if (obj.ToString() != "2")
					{
						MessageBox.Show("只能对使用中的餐台进行增加消费！");
						return;
					}
					
					SelectTable(lvTable.SelectedItems[0].Name);
					return;
				}

				if (lpTable.Controls.Count == 0)
				{
					pnlTable.Visible = true;
					txtTable.Tag = "2";
					txtTable.Text = "";
					txtTable.Focus();
					return;
				}

				strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + SqlText(selectButton.Name) + "'";
				object obState = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
				if (obState is DBNull)
				{
					MessageBox.Show("餐台信息有误！");
					return;
				}
				
				if (obState.ToString() != "2")
				{
					MessageBox.Show("只能对使用中的餐台进行增加消费！");
					return;
				}

				SelectTable(selectButton.Name);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Opens the consumption list dialog and does not refresh afterwards.
		/// </summary>
		private void btnQuery_Click(object sender, EventArgs e)
		{
			using (ConsumListS f = new ConsumListS())
			f.ShowDialog();
		}
        
		private void btnPWChange_Click(object sender, EventArgs e)
		{
			try
			{
				using (PassWord f = new PassWord())
				f.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Opens SetState for the selected table. The screen refreshes after every close, because
		/// no DialogResult name equals the compared text.
		/// </summary>
		private void 状态设置ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (cmbType1.SelectedIndex == 2)
				{
					if (lvTable.SelectedItems.Count == 0)
						return;

					using (ChangeStateS frm = new ChangeStateS(lvTable.SelectedItems[0].Name))
					if (frm.ShowDialog().ToString() != "ABC")
						GetTableInfo();
					
					return;
				}

				if (lpTable.Controls.Count == 0)
					return;

				using (ChangeStateS frm = new ChangeStateS(selectButton.Name))
				if (frm.ShowDialog().ToString() != "ABC")
					GetTableInfo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The take-away window opens modeless with an empty argument, so this screen stays usable
		/// and is not refreshed.
		/// </summary>
		private void btnOut_Click(object sender, EventArgs e)
		{
			try
			{
				TakeAway f = new TakeAway("");
				f.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnBooking_Click(object sender, EventArgs e)
		{
			try
			{
				using (Booking f = new Booking())
				if (f.ShowDialog().ToString() != "ABC")
					GetTableInfo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The toolbar versions of change-table and merge pass an empty table ID, while the
		/// context-menu versions pass the selected table. Both refresh after every close.
		/// </summary>
		private void btnTable_Click(object sender, EventArgs e)
		{
			try
			{
				using (ChangeTable f = new ChangeTable(""))
				if (f.ShowDialog().ToString()!="ABC")
					GetTableInfo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void 餐台更换ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (cmbType1.SelectedIndex == 2)
				{
					if (lvTable.SelectedItems.Count == 0)
						return;

					using (ChangeTable f = new ChangeTable(lvTable.SelectedItems[0].Name))
					if (f.ShowDialog().ToString() != "ABC")
						GetTableInfo();

					return;
				}

				if (lpTable.Controls.Count == 0)
					return;

				using (ChangeTable f1 = new ChangeTable(selectButton.Name))
				if (f1.ShowDialog().ToString() != "ABC")
					GetTableInfo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnSum_Click(object sender, EventArgs e)
		{
			try
			{
				using (MergerTable f = new MergerTable(""))
				if (f.ShowDialog().ToString()!="ABC")
					GetTableInfo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void 合并账单ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (cmbType1.SelectedIndex == 2)
				{
					if (lvTable.SelectedItems.Count == 0)
						return;

					using (MergerTable f = new MergerTable(lvTable.SelectedItems[0].Name))
					if (f.ShowDialog().ToString() != "ABC")
						GetTableInfo();

					return;
				}

				if (lpTable.Controls.Count == 0)
					return;

				using (MergerTable f1 = new MergerTable(selectButton.Name))
				if (f1.ShowDialog().ToString() != "ABC")
					GetTableInfo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// After EndWork returns OK, the login dialog is shown again. A successful login reloads
		/// the tables; any other result exits the application.
		/// </summary>
		private void btnClass_Click(object sender, EventArgs e)
		{
			try
			{
				if (new EndWork().ShowDialog() == DialogResult.OK)
				{
					Login f = new Login();
					f.ShowInTaskbar = false;
					if (f.ShowDialog() == DialogResult.OK)
						GetTableInfo();
					else
						Application.Exit();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// A kitchen notice needs TableState "2". A missing row (null), a NULL column (DBNull) and
		/// any other state all show the same error. The entry panel is tagged "4" when no table is
		/// selected.
		/// </summary>
		private void btnCook_Click(object sender, EventArgs e)
		{
			if (cmbType1.SelectedIndex == 2)
			{
				if (lvTable.SelectedItems.Count == 0)
				{
					pnlTable.Visible = true;
					txtTable.Tag = "4";
					txtTable.Text = "";
					txtTable.Focus();
					return;
				}

				strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + SqlText(lvTable.SelectedItems[0].Name) + "'";
				object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
				// ExecuteScalar gives null when no row matches, as distinct from DBNull for a NULL
				// column, so both are tested before ToString.
				if (obj == null)
				{
					MessageBox.Show("餐台信息有误！");
					return;
				}
				
				if (obj is DBNull)
				{
					MessageBox.Show("餐台信息有误！");
					return;
				}
				
				if (obj.ToString() != "2")
				{
					MessageBox.Show("餐台信息有误！");
					return;
				}
				
				HotKey.UnregisterHotKey(this.Handle, 200);
				HotKey.UnregisterHotKey(this.Handle, 300);
				HotKey.UnregisterHotKey(this.Handle, 400);
				HotKey.UnregisterHotKey(this.Handle, 500);
				HotKey.UnregisterHotKey(this.Handle, 600);
				using (CookNotice frm = new CookNotice(lvTable.SelectedItems[0].Name))
				frm.ShowDialog();
				return;
			}

			if (lpTable.Controls.Count == 0)
			{
				pnlTable.Visible = true;
				txtTable.Tag = "4";
				txtTable.Text = "";
				txtTable.Focus();
				return;
			}

			strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + SqlText(selectButton.Name) + "'";
			object obState = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
			if (obState == null)
			{
				MessageBox.Show("餐台信息有误！");
				return;
			}
			
			if (obState is DBNull)
			{
				MessageBox.Show("餐台信息有误！");
				return;
			}
			
			if (obState.ToString() != "2")
			{
				MessageBox.Show("餐台信息有误！");
				return;
			}
			
			HotKey.UnregisterHotKey(this.Handle, 200);
			HotKey.UnregisterHotKey(this.Handle, 300);
			HotKey.UnregisterHotKey(this.Handle, 400);
			HotKey.UnregisterHotKey(this.Handle, 500);
			HotKey.UnregisterHotKey(this.Handle, 600);
			using (CookNotice frm = new CookNotice(selectButton.Name))
			frm.ShowDialog();
		}
	}
}
