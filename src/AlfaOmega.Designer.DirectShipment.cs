namespace DORDENOR
{
    public partial class AlfaOmega : System.Windows.Forms.Form
    {
        /// <summary>
        /// Finishes 입고예정 (Part2 stops inside btnInvoiceItem), then lays out 직출하내역 and
        /// 직출하등록. The page captions are set where the pages are added to tabControl.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.btnInvoiceItem.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnInvoiceItem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnInvoiceItem.Location = new System.Drawing.Point(1331, 236);
            this.btnInvoiceItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnInvoiceItem.Name = "btnInvoiceItem";
            this.btnInvoiceItem.Size = new System.Drawing.Size(127, 38);
            this.btnInvoiceItem.TabIndex = 600;
            this.btnInvoiceItem.Text = "* 품목";
            this.btnInvoiceItem.UseVisualStyleBackColor = false;
            this.btnInvoiceItem.Click += new System.EventHandler(this.btnInvoiceItem_Click);
            // btnInvoiceSup
            this.btnInvoiceSup.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnInvoiceSup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInvoiceSup.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnInvoiceSup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnInvoiceSup.Location = new System.Drawing.Point(1331, 177);
            this.btnInvoiceSup.Margin = new System.Windows.Forms.Padding(0);
            this.btnInvoiceSup.Name = "btnInvoiceSup";
            this.btnInvoiceSup.Size = new System.Drawing.Size(127, 39);
            this.btnInvoiceSup.TabIndex = 601;
            this.btnInvoiceSup.Text = "* 공급업체";
            this.btnInvoiceSup.UseVisualStyleBackColor = false;
            this.btnInvoiceSup.Click += new System.EventHandler(this.btnInvoiceSup_Click);
            // btnExcelInvoiceInfo
            this.btnExcelInvoiceInfo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnExcelInvoiceInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExcelInvoiceInfo.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnExcelInvoiceInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnExcelInvoiceInfo.Location = new System.Drawing.Point(1233, 457);
            this.btnExcelInvoiceInfo.Margin = new System.Windows.Forms.Padding(0);
            this.btnExcelInvoiceInfo.Name = "btnExcelInvoiceInfo";
            this.btnExcelInvoiceInfo.Size = new System.Drawing.Size(43, 20);
            this.btnExcelInvoiceInfo.TabIndex = 602;
            this.btnExcelInvoiceInfo.Text = "엑셀";
            this.btnExcelInvoiceInfo.UseVisualStyleBackColor = false;
            this.btnExcelInvoiceInfo.Click += new System.EventHandler(this.btnExcelInvoiceInfo_Click);
            // btnSchSite
            this.btnSchSite.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnSchSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSchSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSchSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSchSite.Location = new System.Drawing.Point(1782, 17);
            this.btnSchSite.Margin = new System.Windows.Forms.Padding(0);
            this.btnSchSite.Name = "btnSchSite";
            this.btnSchSite.Size = new System.Drawing.Size(83, 38);
            this.btnSchSite.TabIndex = 603;
            this.btnSchSite.Text = "인천";
            this.btnSchSite.UseVisualStyleBackColor = false;
            this.btnSchSite.Click += new System.EventHandler(this.button23_Click);
            // label16
            this.label16.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label16.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(22, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(111, 34);
            this.label16.TabIndex = 604;
            this.label16.Text = "입고 예정";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dGvInvoice
            this.dGvInvoice.AllowUserToAddRows = false;
            this.dGvInvoice.AllowUserToDeleteRows = false;
            this.dGvInvoice.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvInvoice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvInvoice.RowHeadersWidth = 4;
            this.dGvInvoice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvInvoice.Location = new System.Drawing.Point(22, 58);
            this.dGvInvoice.Name = "dGvInvoice";
            this.dGvInvoice.Size = new System.Drawing.Size(1301, 396);
            this.dGvInvoice.TabIndex = 605;
            this.dGvInvoice.Click += new System.EventHandler(this.dGvInvoice_Click);
            // 직출하내역
            this.직출하내역.Controls.Add(this.cBxIncludeDate);
            this.직출하내역.Controls.Add(this.cBxShipCust);
            this.직출하내역.Controls.Add(this.label242);
            this.직출하내역.Controls.Add(this.label239);
            this.직출하내역.Controls.Add(this.label238);
            this.직출하내역.Controls.Add(this.btnUpdateDS);
            this.직출하내역.Controls.Add(this.tBxDSWeight);
            this.직출하내역.Controls.Add(this.tBxDSLabel);
            this.직출하내역.Controls.Add(this.label237);
            this.직출하내역.Controls.Add(this.dGvDirectBatShip);
            this.직출하내역.Controls.Add(this.btnCopyShip);
            this.직출하내역.Controls.Add(this.btnHidden);
            this.직출하내역.Controls.Add(this.tBxCus);
            this.직출하내역.Controls.Add(this.label122);
            this.직출하내역.Controls.Add(this.tBxNewCarrier);
            this.직출하내역.Controls.Add(this.label121);
            this.직출하내역.Controls.Add(this.label108);
            this.직출하내역.Controls.Add(this.btnChageCus);
            this.직출하내역.Controls.Add(this.cBxCust2);
            this.직출하내역.Controls.Add(this.btnDelShip);
            this.직출하내역.Controls.Add(this.cBxItem);
            this.직출하내역.Controls.Add(this.label63);
            this.직출하내역.Controls.Add(this.btnMineral);
            this.직출하내역.Controls.Add(this.label18);
            this.직출하내역.Controls.Add(this.tBxOldVehicle);
            this.직출하내역.Controls.Add(this.btnVehicle);
            this.직출하내역.Controls.Add(this.btnReport);
            this.직출하내역.Controls.Add(this.btnRefresh);
            this.직출하내역.Controls.Add(this.btnSaveAsPdf);
            this.직출하내역.Controls.Add(this.label30);
            this.직출하내역.Controls.Add(this.label29);
            this.직출하내역.Controls.Add(this.picLabel);
            this.직출하내역.Controls.Add(this.picMaterial);
            this.직출하내역.Controls.Add(this.btnFind);
            this.직출하내역.Controls.Add(this.label28);
            this.직출하내역.Controls.Add(this.dateTimePicker3);
            this.직출하내역.Controls.Add(this.dateTimePicker4);
            this.직출하내역.Controls.Add(this.label20);
            this.직출하내역.Controls.Add(this.dGvShipment);
            this.직출하내역.Location = new System.Drawing.Point(4, 22);
            this.직출하내역.Name = "직출하내역";
            this.직출하내역.Padding = new System.Windows.Forms.Padding(3);
            this.직출하내역.Size = new System.Drawing.Size(1878, 965);
            this.직출하내역.UseVisualStyleBackColor = true;
            // label20
            this.label20.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label20.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(12, 12);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 32);
            this.label20.TabIndex = 606;
            this.label20.Text = "출하기간";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dateTimePicker4
            this.dateTimePicker4.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker4.Location = new System.Drawing.Point(117, 12);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(160, 32);
            this.dateTimePicker4.TabIndex = 607;
            // label28
            this.label28.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label28.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label28.Location = new System.Drawing.Point(280, 12);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(24, 32);
            this.label28.TabIndex = 608;
            this.label28.Text = "~";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dateTimePicker3
            this.dateTimePicker3.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker3.Location = new System.Drawing.Point(307, 12);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(160, 32);
            this.dateTimePicker3.TabIndex = 609;
            // cBxIncludeDate
            this.cBxIncludeDate.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxIncludeDate.Location = new System.Drawing.Point(475, 16);
            this.cBxIncludeDate.Name = "cBxIncludeDate";
            this.cBxIncludeDate.Size = new System.Drawing.Size(110, 24);
            this.cBxIncludeDate.TabIndex = 610;
            this.cBxIncludeDate.Text = "기간적용";
            this.cBxIncludeDate.UseVisualStyleBackColor = true;
            // label242
            this.label242.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label242.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label242.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label242.Location = new System.Drawing.Point(590, 12);
            this.label242.Name = "label242";
            this.label242.Size = new System.Drawing.Size(90, 32);
            this.label242.TabIndex = 611;
            this.label242.Text = "출하처";
            this.label242.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // cBxShipCust
            this.cBxShipCust.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxShipCust.FormattingEnabled = true;
            this.cBxShipCust.Location = new System.Drawing.Point(685, 12);
            this.cBxShipCust.Name = "cBxShipCust";
            this.cBxShipCust.Size = new System.Drawing.Size(260, 32);
            this.cBxShipCust.TabIndex = 612;
            this.cBxShipCust.SelectedIndexChanged += new System.EventHandler(this.cBxShipCust_SelectedIndexChanged);
            // label63
            this.label63.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label63.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label63.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label63.Location = new System.Drawing.Point(955, 12);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(80, 32);
            this.label63.TabIndex = 613;
            this.label63.Text = "제품";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // cBxItem
            this.cBxItem.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxItem.FormattingEnabled = true;
            this.cBxItem.Location = new System.Drawing.Point(1040, 12);
            this.cBxItem.Name = "cBxItem";
            this.cBxItem.Size = new System.Drawing.Size(220, 32);
            this.cBxItem.TabIndex = 614;
            // btnFind
            this.btnFind.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFind.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFind.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnFind.Location = new System.Drawing.Point(1270, 10);
            this.btnFind.Margin = new System.Windows.Forms.Padding(0);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(80, 36);
            this.btnFind.TabIndex = 615;
            this.btnFind.Text = "조회";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // btnRefresh
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRefresh.Location = new System.Drawing.Point(1355, 10);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 36);
            this.btnRefresh.TabIndex = 616;
            this.btnRefresh.Text = "오늘";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // btnCopyShip
            this.btnCopyShip.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCopyShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyShip.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyShip.Location = new System.Drawing.Point(1440, 10);
            this.btnCopyShip.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyShip.Name = "btnCopyShip";
            this.btnCopyShip.Size = new System.Drawing.Size(70, 36);
            this.btnCopyShip.TabIndex = 617;
            this.btnCopyShip.Text = "복사";
            this.btnCopyShip.UseVisualStyleBackColor = false;
            this.btnCopyShip.Click += new System.EventHandler(this.btnCopyShip_Click);
            // btnHidden
            this.btnHidden.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnHidden.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnHidden.Location = new System.Drawing.Point(1515, 10);
            this.btnHidden.Margin = new System.Windows.Forms.Padding(0);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(100, 36);
            this.btnHidden.TabIndex = 618;
            this.btnHidden.Text = "성분숨김";
            this.btnHidden.UseVisualStyleBackColor = false;
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // btnSaveAsPdf
            this.btnSaveAsPdf.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSaveAsPdf.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveAsPdf.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSaveAsPdf.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSaveAsPdf.Location = new System.Drawing.Point(1620, 10);
            this.btnSaveAsPdf.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveAsPdf.Name = "btnSaveAsPdf";
            this.btnSaveAsPdf.Size = new System.Drawing.Size(70, 36);
            this.btnSaveAsPdf.TabIndex = 619;
            this.btnSaveAsPdf.Text = "엑셀";
            this.btnSaveAsPdf.UseVisualStyleBackColor = false;
            this.btnSaveAsPdf.Click += new System.EventHandler(this.btnSaveAsPdf_Click);
            // btnMineral
            this.btnMineral.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMineral.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMineral.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMineral.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnMineral.Location = new System.Drawing.Point(1695, 10);
            this.btnMineral.Margin = new System.Windows.Forms.Padding(0);
            this.btnMineral.Name = "btnMineral";
            this.btnMineral.Size = new System.Drawing.Size(100, 36);
            this.btnMineral.TabIndex = 620;
            this.btnMineral.Text = "품위입력";
            this.btnMineral.UseVisualStyleBackColor = false;
            this.btnMineral.Click += new System.EventHandler(this.btnMineral_Click);
            // btnReport
            this.btnReport.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReport.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnReport.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnReport.Location = new System.Drawing.Point(1800, 10);
            this.btnReport.Margin = new System.Windows.Forms.Padding(0);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(70, 36);
            this.btnReport.TabIndex = 621;
            this.btnReport.Text = "리포트";
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // dGvDirectBatShip
            this.dGvDirectBatShip.AllowUserToAddRows = false;
            this.dGvDirectBatShip.AllowUserToDeleteRows = false;
            this.dGvDirectBatShip.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvDirectBatShip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDirectBatShip.RowHeadersWidth = 4;
            this.dGvDirectBatShip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvDirectBatShip.Location = new System.Drawing.Point(8, 55);
            this.dGvDirectBatShip.Name = "dGvDirectBatShip";
            this.dGvDirectBatShip.Size = new System.Drawing.Size(500, 895);
            this.dGvDirectBatShip.TabIndex = 622;
            this.dGvDirectBatShip.Click += new System.EventHandler(this.dGvDirectBatShip_Click);
            // dGvShipment
            this.dGvShipment.AllowUserToAddRows = false;
            this.dGvShipment.AllowUserToDeleteRows = false;
            this.dGvShipment.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvShipment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvShipment.RowHeadersWidth = 4;
            this.dGvShipment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvShipment.Location = new System.Drawing.Point(516, 55);
            this.dGvShipment.Name = "dGvShipment";
            this.dGvShipment.Size = new System.Drawing.Size(1354, 530);
            this.dGvShipment.TabIndex = 623;
            this.dGvShipment.Click += new System.EventHandler(this.dGvShipment_Click);
            // label29
            this.label29.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label29.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Location = new System.Drawing.Point(516, 595);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(400, 30);
            this.label29.TabIndex = 624;
            this.label29.Text = "출하 사진";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // picMaterial
            this.picMaterial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMaterial.Location = new System.Drawing.Point(516, 628);
            this.picMaterial.Name = "picMaterial";
            this.picMaterial.Size = new System.Drawing.Size(400, 322);
            this.picMaterial.TabIndex = 625;
            this.picMaterial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picMaterial.TabStop = false;
            this.picMaterial.Click += new System.EventHandler(this.picMaterial_Click);
            // label30
            this.label30.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label30.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Location = new System.Drawing.Point(926, 595);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(400, 30);
            this.label30.TabIndex = 626;
            this.label30.Text = "라벨 사진";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // picLabel
            this.picLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLabel.Location = new System.Drawing.Point(926, 628);
            this.picLabel.Name = "picLabel";
            this.picLabel.Size = new System.Drawing.Size(400, 322);
            this.picLabel.TabIndex = 627;
            this.picLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLabel.TabStop = false;
            this.picLabel.Click += new System.EventHandler(this.picLabel_Click);
            // label237
            this.label237.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label237.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label237.ForeColor = System.Drawing.Color.White;
            this.label237.Location = new System.Drawing.Point(1336, 595);
            this.label237.Name = "label237";
            this.label237.Size = new System.Drawing.Size(534, 30);
            this.label237.TabIndex = 628;
            this.label237.Text = "출하 정보 수정";
            this.label237.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label122
            this.label122.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label122.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label122.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label122.Location = new System.Drawing.Point(1336, 632);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(120, 30);
            this.label122.TabIndex = 629;
            this.label122.Text = "출하처";
            this.label122.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxCus
            this.tBxCus.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxCus.MaxLength = 200;
            this.tBxCus.Location = new System.Drawing.Point(1461, 632);
            this.tBxCus.Name = "tBxCus";
            this.tBxCus.Size = new System.Drawing.Size(250, 30);
            this.tBxCus.TabIndex = 630;
            // label108
            this.label108.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label108.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label108.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label108.Location = new System.Drawing.Point(1336, 672);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(120, 30);
            this.label108.TabIndex = 631;
            this.label108.Text = "변경출하처";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // cBxCust2
            this.cBxCust2.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxCust2.FormattingEnabled = true;
            this.cBxCust2.Location = new System.Drawing.Point(1461, 672);
            this.cBxCust2.Name = "cBxCust2";
            this.cBxCust2.Size = new System.Drawing.Size(250, 30);
            this.cBxCust2.TabIndex = 632;
            // btnChageCus
            this.btnChageCus.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnChageCus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChageCus.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChageCus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnChageCus.Location = new System.Drawing.Point(1716, 670);
            this.btnChageCus.Margin = new System.Windows.Forms.Padding(0);
            this.btnChageCus.Name = "btnChageCus";
            this.btnChageCus.Size = new System.Drawing.Size(154, 34);
            this.btnChageCus.TabIndex = 633;
            this.btnChageCus.Text = "출하처변경";
            this.btnChageCus.UseVisualStyleBackColor = false;
            this.btnChageCus.Click += new System.EventHandler(this.btnChageCus_Click);
            // label18
            this.label18.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label18.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label18.Location = new System.Drawing.Point(1336, 712);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 30);
            this.label18.TabIndex = 634;
            this.label18.Text = "차량";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxOldVehicle
            this.tBxOldVehicle.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxOldVehicle.MaxLength = 200;
            this.tBxOldVehicle.Location = new System.Drawing.Point(1461, 712);
            this.tBxOldVehicle.Name = "tBxOldVehicle";
            this.tBxOldVehicle.Size = new System.Drawing.Size(250, 30);
            this.tBxOldVehicle.TabIndex = 635;
            // label121
            this.label121.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label121.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label121.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label121.Location = new System.Drawing.Point(1336, 752);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(120, 30);
            this.label121.TabIndex = 636;
            this.label121.Text = "변경차량";
            this.label121.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxNewCarrier
            this.tBxNewCarrier.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxNewCarrier.MaxLength = 200;
            this.tBxNewCarrier.Location = new System.Drawing.Point(1461, 752);
            this.tBxNewCarrier.Name = "tBxNewCarrier";
            this.tBxNewCarrier.Size = new System.Drawing.Size(250, 30);
            this.tBxNewCarrier.TabIndex = 637;
            // btnVehicle
            this.btnVehicle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnVehicle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnVehicle.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnVehicle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnVehicle.Location = new System.Drawing.Point(1716, 750);
            this.btnVehicle.Margin = new System.Windows.Forms.Padding(0);
            this.btnVehicle.Name = "btnVehicle";
            this.btnVehicle.Size = new System.Drawing.Size(154, 34);
            this.btnVehicle.TabIndex = 638;
            this.btnVehicle.Text = "차량변경";
            this.btnVehicle.UseVisualStyleBackColor = false;
            this.btnVehicle.Click += new System.EventHandler(this.btnVehicle_Click);
            // label239
            this.label239.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label239.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label239.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label239.Location = new System.Drawing.Point(1336, 792);
            this.label239.Name = "label239";
            this.label239.Size = new System.Drawing.Size(120, 30);
            this.label239.TabIndex = 639;
            this.label239.Text = "번호";
            this.label239.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxDSLabel
            this.tBxDSLabel.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxDSLabel.MaxLength = 200;
            this.tBxDSLabel.Location = new System.Drawing.Point(1461, 792);
            this.tBxDSLabel.Name = "tBxDSLabel";
            this.tBxDSLabel.Size = new System.Drawing.Size(250, 30);
            this.tBxDSLabel.TabIndex = 640;
            // label238
            this.label238.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label238.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label238.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label238.Location = new System.Drawing.Point(1336, 832);
            this.label238.Name = "label238";
            this.label238.Size = new System.Drawing.Size(120, 30);
            this.label238.TabIndex = 641;
            this.label238.Text = "무게";
            this.label238.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxDSWeight
            this.tBxDSWeight.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxDSWeight.MaxLength = 200;
            this.tBxDSWeight.Location = new System.Drawing.Point(1461, 832);
            this.tBxDSWeight.Name = "tBxDSWeight";
            this.tBxDSWeight.Size = new System.Drawing.Size(250, 30);
            this.tBxDSWeight.TabIndex = 642;
            // btnUpdateDS
            this.btnUpdateDS.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnUpdateDS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUpdateDS.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnUpdateDS.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnUpdateDS.Location = new System.Drawing.Point(1716, 830);
            this.btnUpdateDS.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdateDS.Name = "btnUpdateDS";
            this.btnUpdateDS.Size = new System.Drawing.Size(154, 34);
            this.btnUpdateDS.TabIndex = 643;
            this.btnUpdateDS.Text = "번호/무게수정";
            this.btnUpdateDS.UseVisualStyleBackColor = false;
            this.btnUpdateDS.Click += new System.EventHandler(this.btnUpdateDS_Click);
            // btnDelShip
            this.btnDelShip.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnDelShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelShip.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDelShip.Location = new System.Drawing.Point(1716, 895);
            this.btnDelShip.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelShip.Name = "btnDelShip";
            this.btnDelShip.Size = new System.Drawing.Size(154, 45);
            this.btnDelShip.TabIndex = 644;
            this.btnDelShip.Text = "출하삭제";
            this.btnDelShip.UseVisualStyleBackColor = false;
            this.btnDelShip.Click += new System.EventHandler(this.btnDelShip_Click);
            // 직출하등록
            this.직출하등록.Controls.Add(this.tBxDirectPrice);
            this.직출하등록.Controls.Add(this.label107);
            this.직출하등록.Controls.Add(this.tBxDirectShip);
            this.직출하등록.Controls.Add(this.btnDirectShip);
            this.직출하등록.Controls.Add(this.cBxDirectShip);
            this.직출하등록.Controls.Add(this.output_RTSP1);
            this.직출하등록.Controls.Add(this.inputMsg);
            this.직출하등록.Controls.Add(this.button_Connect);
            this.직출하등록.Controls.Add(this.btnClose);
            this.직출하등록.Controls.Add(this.label32);
            this.직출하등록.Controls.Add(this.label21);
            this.직출하등록.Controls.Add(this.groupBox2);
            this.직출하등록.Controls.Add(this.groupBox3);
            this.직출하등록.Location = new System.Drawing.Point(4, 22);
            this.직출하등록.Name = "직출하등록";
            this.직출하등록.Padding = new System.Windows.Forms.Padding(3);
            this.직출하등록.Size = new System.Drawing.Size(1878, 965);
            this.직출하등록.UseVisualStyleBackColor = true;
            // tBxDirectPrice
            this.tBxDirectPrice.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxDirectPrice.MaxLength = 200;
            this.tBxDirectPrice.Location = new System.Drawing.Point(1265, 860);
            this.tBxDirectPrice.Name = "tBxDirectPrice";
            this.tBxDirectPrice.Size = new System.Drawing.Size(250, 45);
            this.tBxDirectPrice.TabIndex = 645;
            // label107
            this.label107.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label107.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label107.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label107.Location = new System.Drawing.Point(1095, 860);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(160, 38);
            this.label107.TabIndex = 646;
            this.label107.Text = "매입가";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxDirectShip
            this.tBxDirectShip.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxDirectShip.MaxLength = 200;
            this.tBxDirectShip.Location = new System.Drawing.Point(1265, 805);
            this.tBxDirectShip.Name = "tBxDirectShip";
            this.tBxDirectShip.Size = new System.Drawing.Size(605, 45);
            this.tBxDirectShip.TabIndex = 647;
            // btnDirectShip
            this.btnDirectShip.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnDirectShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDirectShip.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDirectShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDirectShip.Location = new System.Drawing.Point(1095, 805);
            this.btnDirectShip.Margin = new System.Windows.Forms.Padding(0);
            this.btnDirectShip.Name = "btnDirectShip";
            this.btnDirectShip.Size = new System.Drawing.Size(160, 38);
            this.btnDirectShip.TabIndex = 648;
            this.btnDirectShip.Text = "매입처";
            this.btnDirectShip.UseVisualStyleBackColor = false;
            this.btnDirectShip.Click += new System.EventHandler(this.btnDirectShip_Click);
            // cBxDirectShip
            this.cBxDirectShip.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxDirectShip.Location = new System.Drawing.Point(930, 810);
            this.cBxDirectShip.Name = "cBxDirectShip";
            this.cBxDirectShip.Size = new System.Drawing.Size(160, 30);
            this.cBxDirectShip.TabIndex = 649;
            this.cBxDirectShip.Text = "직매입";
            this.cBxDirectShip.UseVisualStyleBackColor = true;
            this.cBxDirectShip.CheckedChanged += new System.EventHandler(this.cBxDirectShip_CheckedChanged);
            // output_RTSP1
            this.output_RTSP1.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.output_RTSP1.MaxLength = 200;
            this.output_RTSP1.Location = new System.Drawing.Point(1095, 625);
            this.output_RTSP1.Name = "output_RTSP1";
            this.output_RTSP1.Size = new System.Drawing.Size(670, 34);
            this.output_RTSP1.TabIndex = 650;
            // inputMsg
            this.inputMsg.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputMsg.MaxLength = 200;
            this.inputMsg.Multiline = true;
            this.inputMsg.ReadOnly = true;
            this.inputMsg.Location = new System.Drawing.Point(1095, 670);
            this.inputMsg.Name = "inputMsg";
            this.inputMsg.Size = new System.Drawing.Size(775, 120);
            this.inputMsg.TabIndex = 651;
            // button_Connect
            this.button_Connect.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Connect.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_Connect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button_Connect.Location = new System.Drawing.Point(1770, 623);
            this.button_Connect.Margin = new System.Windows.Forms.Padding(0);
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.Size = new System.Drawing.Size(100, 38);
            this.button_Connect.TabIndex = 652;
            this.button_Connect.Text = "연결";
            this.button_Connect.Visible = false;
            this.button_Connect.UseVisualStyleBackColor = false;
            // btnClose
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnClose.Location = new System.Drawing.Point(1720, 880);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(150, 70);
            this.btnClose.TabIndex = 653;
            this.btnClose.Text = "종료";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnEnd_Click);
            // label32
            this.label32.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label32.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label32.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label32.Location = new System.Drawing.Point(930, 625);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(160, 34);
            this.label32.TabIndex = 654;
            this.label32.Text = "카메라";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label21
            this.label21.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label21.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label21.Location = new System.Drawing.Point(930, 670);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(160, 120);
            this.label21.TabIndex = 655;
            this.label21.Text = "메시지";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupBox2
            this.groupBox2.Controls.Add(this.input_RTSP2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.VLCOut1);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(930, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(940, 605);
            this.groupBox2.TabIndex = 656;
            this.groupBox2.Text = "출하 카메라";
            // input_RTSP2
            this.input_RTSP2.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.input_RTSP2.MaxLength = 200;
            this.input_RTSP2.Location = new System.Drawing.Point(110, 35);
            this.input_RTSP2.Name = "input_RTSP2";
            this.input_RTSP2.Size = new System.Drawing.Size(710, 30);
            this.input_RTSP2.TabIndex = 657;
            // button1
            this.button1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button1.Location = new System.Drawing.Point(830, 33);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 34);
            this.button1.TabIndex = 658;
            this.button1.Text = "연결";
            this.button1.Visible = false;
            this.button1.UseVisualStyleBackColor = false;
            // VLCOut1
            this.VLCOut1.BackColor = System.Drawing.Color.Black;
            this.VLCOut1.Location = new System.Drawing.Point(15, 75);
            this.VLCOut1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.VLCOut1.Name = "VLCOut1";
            this.VLCOut1.Size = new System.Drawing.Size(910, 512);
            this.VLCOut1.TabIndex = 659;
            this.VLCOut1.Spu = -1;
            this.VLCOut1.Text = "VLC";
            this.VLCOut1.VlcMediaplayerOptions = null;
            // label17
            this.label17.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label17.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(15, 35);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 30);
            this.label17.TabIndex = 660;
            this.label17.Text = "RTSP";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupBox3
            this.groupBox3.Controls.Add(this.label124);
            this.groupBox3.Controls.Add(this.label123);
            this.groupBox3.Controls.Add(this.btnTakeOut);
            this.groupBox3.Controls.Add(this.label55);
            this.groupBox3.Controls.Add(this.label54);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.txtOutDeduct);
            this.groupBox3.Controls.Add(this.txtTotal);
            this.groupBox3.Controls.Add(this.btnShowLabel);
            this.groupBox3.Controls.Add(this.btnTruck);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.textTruck);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.textCarrierHeader);
            this.groupBox3.Controls.Add(this.btnStorage);
            this.groupBox3.Controls.Add(this.btnProduct);
            this.groupBox3.Controls.Add(this.btnCustomer);
            this.groupBox3.Controls.Add(this.btnInit);
            this.groupBox3.Controls.Add(this.textProduct);
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Controls.Add(this.textStorage);
            this.groupBox3.Controls.Add(this.textCarrier);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.txtOutWeight);
            this.groupBox3.Controls.Add(this.textCustomer);
            this.groupBox3.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox3.Location = new System.Drawing.Point(12, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(900, 800);
            this.groupBox3.TabIndex = 661;
            this.groupBox3.Text = "출하 등록";
            // label124
            this.label124.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label124.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label124.Location = new System.Drawing.Point(20, 750);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(850, 30);
            this.label124.TabIndex = 662;
            this.label124.Text = "* 반출: 출하일시 없이 저장합니다.";
            this.label124.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label123
            this.label123.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label123.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label123.Location = new System.Drawing.Point(20, 715);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(850, 30);
            this.label123.TabIndex = 663;
            this.label123.Text = "* 출하: 출하일시를 함께 저장합니다.";
            this.label123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnTakeOut
            this.btnTakeOut.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTakeOut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTakeOut.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnTakeOut.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnTakeOut.Location = new System.Drawing.Point(300, 590);
            this.btnTakeOut.Margin = new System.Windows.Forms.Padding(0);
            this.btnTakeOut.Name = "btnTakeOut";
            this.btnTakeOut.Size = new System.Drawing.Size(270, 110);
            this.btnTakeOut.TabIndex = 664;
            this.btnTakeOut.Text = "반출";
            this.btnTakeOut.UseVisualStyleBackColor = false;
            this.btnTakeOut.Click += new System.EventHandler(this.btnTakeOut_Click);
            // label55
            this.label55.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label55.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label55.Location = new System.Drawing.Point(20, 540);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(850, 30);
            this.label55.TabIndex = 665;
            this.label55.Text = "* 출하중량 = 중량 - 감량 (Kg)";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label54
            this.label54.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label54.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label54.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label54.Location = new System.Drawing.Point(20, 465);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(160, 47);
            this.label54.TabIndex = 666;
            this.label54.Text = "합계";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label39
            this.label39.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label39.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label39.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label39.Location = new System.Drawing.Point(450, 395);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(160, 47);
            this.label39.TabIndex = 667;
            this.label39.Text = "감량";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // txtOutDeduct
            this.txtOutDeduct.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtOutDeduct.MaxLength = 200;
            this.txtOutDeduct.Location = new System.Drawing.Point(620, 395);
            this.txtOutDeduct.Name = "txtOutDeduct";
            this.txtOutDeduct.Size = new System.Drawing.Size(250, 47);
            this.txtOutDeduct.TabIndex = 668;
            this.txtOutDeduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textWeight_KeyPress);
            // txtTotal
            this.txtTotal.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtTotal.MaxLength = 200;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Location = new System.Drawing.Point(190, 465);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(680, 47);
            this.txtTotal.TabIndex = 669;
            // btnShowLabel
            this.btnShowLabel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnShowLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowLabel.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnShowLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnShowLabel.Location = new System.Drawing.Point(690, 185);
            this.btnShowLabel.Margin = new System.Windows.Forms.Padding(0);
            this.btnShowLabel.Name = "btnShowLabel";
            this.btnShowLabel.Size = new System.Drawing.Size(180, 47);
            this.btnShowLabel.TabIndex = 670;
            this.btnShowLabel.Text = "번호표시";
            this.btnShowLabel.UseVisualStyleBackColor = false;
            this.btnShowLabel.Click += new System.EventHandler(this.btnShowLabel_Click);
            // btnTruck
            this.btnTruck.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTruck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTruck.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnTruck.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnTruck.Location = new System.Drawing.Point(690, 325);
            this.btnTruck.Margin = new System.Windows.Forms.Padding(0);
            this.btnTruck.Name = "btnTruck";
            this.btnTruck.Size = new System.Drawing.Size(180, 47);
            this.btnTruck.TabIndex = 671;
            this.btnTruck.Text = "지우기";
            this.btnTruck.UseVisualStyleBackColor = false;
            this.btnTruck.Click += new System.EventHandler(this.btnTruck_Click);
            // label25
            this.label25.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label25.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label25.Location = new System.Drawing.Point(20, 325);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(160, 47);
            this.label25.TabIndex = 672;
            this.label25.Text = "트럭";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // textTruck
            this.textTruck.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textTruck.MaxLength = 200;
            this.textTruck.Location = new System.Drawing.Point(190, 325);
            this.textTruck.Name = "textTruck";
            this.textTruck.Size = new System.Drawing.Size(490, 47);
            this.textTruck.TabIndex = 673;
            // label33
            this.label33.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label33.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label33.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label33.Location = new System.Drawing.Point(20, 185);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(160, 47);
            this.label33.TabIndex = 674;
            this.label33.Text = "캐리어";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // textCarrierHeader
            this.textCarrierHeader.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textCarrierHeader.MaxLength = 200;
            this.textCarrierHeader.Location = new System.Drawing.Point(190, 185);
            this.textCarrierHeader.Name = "textCarrierHeader";
            this.textCarrierHeader.Size = new System.Drawing.Size(250, 47);
            this.textCarrierHeader.TabIndex = 675;
            this.textCarrierHeader.TextChanged += new System.EventHandler(this.textCarrierHeader_TextChanged);
            // btnStorage
            this.btnStorage.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnStorage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStorage.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnStorage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnStorage.Location = new System.Drawing.Point(20, 255);
            this.btnStorage.Margin = new System.Windows.Forms.Padding(0);
            this.btnStorage.Name = "btnStorage";
            this.btnStorage.Size = new System.Drawing.Size(160, 47);
            this.btnStorage.TabIndex = 676;
            this.btnStorage.Text = "창고";
            this.btnStorage.UseVisualStyleBackColor = false;
            this.btnStorage.Click += new System.EventHandler(this.btnStorage_Click);
            // btnProduct
            this.btnProduct.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnProduct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProduct.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnProduct.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnProduct.Location = new System.Drawing.Point(20, 115);
            this.btnProduct.Margin = new System.Windows.Forms.Padding(0);
            this.btnProduct.Name = "btnProduct";
            this.btnProduct.Size = new System.Drawing.Size(160, 47);
            this.btnProduct.TabIndex = 677;
            this.btnProduct.Text = "제품";
            this.btnProduct.UseVisualStyleBackColor = false;
            this.btnProduct.Click += new System.EventHandler(this.btnProduct_Click);
            // btnCustomer
            this.btnCustomer.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCustomer.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCustomer.Location = new System.Drawing.Point(20, 45);
            this.btnCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(160, 47);
            this.btnCustomer.TabIndex = 678;
            this.btnCustomer.Text = "출하처";
            this.btnCustomer.UseVisualStyleBackColor = false;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // btnInit
            this.btnInit.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnInit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInit.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnInit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnInit.Location = new System.Drawing.Point(580, 590);
            this.btnInit.Margin = new System.Windows.Forms.Padding(0);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(290, 110);
            this.btnInit.TabIndex = 679;
            this.btnInit.Text = "초기화";
            this.btnInit.UseVisualStyleBackColor = false;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // textProduct
            this.textProduct.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textProduct.MaxLength = 200;
            this.textProduct.Location = new System.Drawing.Point(190, 115);
            this.textProduct.Name = "textProduct";
            this.textProduct.Size = new System.Drawing.Size(680, 47);
            this.textProduct.TabIndex = 680;
            // btnSave
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSave.Location = new System.Drawing.Point(20, 590);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(270, 110);
            this.btnSave.TabIndex = 681;
            this.btnSave.Text = "출하";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // textStorage
            this.textStorage.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textStorage.MaxLength = 200;
            this.textStorage.Location = new System.Drawing.Point(190, 255);
            this.textStorage.Name = "textStorage";
            this.textStorage.Size = new System.Drawing.Size(680, 47);
            this.textStorage.TabIndex = 682;
            this.textStorage.TextChanged += new System.EventHandler(this.textStorage_TextChanged);
            // textCarrier
            this.textCarrier.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textCarrier.MaxLength = 200;
            this.textCarrier.Location = new System.Drawing.Point(480, 185);
            this.textCarrier.Name = "textCarrier";
            this.textCarrier.Size = new System.Drawing.Size(200, 47);
            this.textCarrier.TabIndex = 683;
            this.textCarrier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textCarrier_KeyPress);
            this.textCarrier.TextChanged += new System.EventHandler(this.textCarrier_TextChanged);
            // label26
            this.label26.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label26.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label26.Location = new System.Drawing.Point(445, 185);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(30, 47);
            this.label26.TabIndex = 684;
            this.label26.Text = "-";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label27
            this.label27.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label27.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label27.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label27.Location = new System.Drawing.Point(20, 395);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(160, 47);
            this.label27.TabIndex = 685;
            this.label27.Text = "중량";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // txtOutWeight
            this.txtOutWeight.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtOutWeight.MaxLength = 200;
            this.txtOutWeight.Location = new System.Drawing.Point(190, 395);
            this.txtOutWeight.Name = "txtOutWeight";
            this.txtOutWeight.Size = new System.Drawing.Size(250, 47);
            this.txtOutWeight.TabIndex = 686;
            this.txtOutWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textWeight_KeyPress);
            // textCustomer
            this.textCustomer.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textCustomer.MaxLength = 200;
            this.textCustomer.Location = new System.Drawing.Point(190, 45);
            this.textCustomer.Name = "textCustomer";
            this.textCustomer.Size = new System.Drawing.Size(680, 47);
            this.textCustomer.TabIndex = 687;
        }
    }
}
