namespace DORDENOR
{
    public partial class AlfaOmega : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the rest of the direct-shipment tab and the shipment-history, battery-output and battery-stock tabs.
        /// </summary>
        private void InitializeComponentPart10()
        {
            this.label219.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnDirAllCarrier
            //
            this.btnDirAllCarrier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDirAllCarrier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDirAllCarrier.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDirAllCarrier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDirAllCarrier.Location = new System.Drawing.Point(1690, 52);
            this.btnDirAllCarrier.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDirAllCarrier.Name = "btnDirAllCarrier";
            this.btnDirAllCarrier.Size = new System.Drawing.Size(181, 38);
            this.btnDirAllCarrier.TabIndex = 599;
            this.btnDirAllCarrier.Text = "전체마대출하";
            this.btnDirAllCarrier.UseVisualStyleBackColor = false;
            this.btnDirAllCarrier.Click += new System.EventHandler(this.btnDirAllCarrier_Click);
            //
            //btnDirCarrier
            //
            this.btnDirCarrier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDirCarrier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDirCarrier.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDirCarrier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDirCarrier.Location = new System.Drawing.Point(1503, 52);
            this.btnDirCarrier.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDirCarrier.Name = "btnDirCarrier";
            this.btnDirCarrier.Size = new System.Drawing.Size(181, 38);
            this.btnDirCarrier.TabIndex = 598;
            this.btnDirCarrier.Text = "선택마대출하";
            this.btnDirCarrier.UseVisualStyleBackColor = false;
            this.btnDirCarrier.Click += new System.EventHandler(this.btnDirCarrier_Click);
            //
            //label116
            //
            this.label116.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label116.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label116.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label116.Location = new System.Drawing.Point(938, 8);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(100, 38);
            this.label116.TabIndex = 597;
            this.label116.Text = "출하일";
            this.label116.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dTpDate
            //
            this.dTpDate.CalendarFont = new System.Drawing.Font("굴림체", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpDate.CustomFormat = "yyyy-MM-dd";
            this.dTpDate.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTpDate.Location = new System.Drawing.Point(1044, 10);
            this.dTpDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTpDate.Name = "dTpDate";
            this.dTpDate.Size = new System.Drawing.Size(160, 32);
            this.dTpDate.TabIndex = 596;
            //
            //btnAddDirectCus
            //
            this.btnAddDirectCus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddDirectCus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddDirectCus.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddDirectCus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddDirectCus.Location = new System.Drawing.Point(580, 52);
            this.btnAddDirectCus.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnAddDirectCus.Name = "btnAddDirectCus";
            this.btnAddDirectCus.Size = new System.Drawing.Size(160, 38);
            this.btnAddDirectCus.TabIndex = 595;
            this.btnAddDirectCus.Text = "출하처추가";
            this.btnAddDirectCus.UseVisualStyleBackColor = false;
            this.btnAddDirectCus.Click += new System.EventHandler(this.btnAddDirectCus_Click);
            //
            //tBxDirectCus
            //
            this.tBxDirectCus.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxDirectCus.Location = new System.Drawing.Point(174, 52);
            this.tBxDirectCus.MaxLength = 200;
            this.tBxDirectCus.Name = "tBxDirectCus";
            this.tBxDirectCus.Size = new System.Drawing.Size(400, 35);
            this.tBxDirectCus.TabIndex = 594;
            //
            //btnDirectCus
            //
            this.btnDirectCus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDirectCus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDirectCus.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDirectCus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDirectCus.Location = new System.Drawing.Point(8, 52);
            this.btnDirectCus.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDirectCus.Name = "btnDirectCus";
            this.btnDirectCus.Size = new System.Drawing.Size(160, 38);
            this.btnDirectCus.TabIndex = 593;
            this.btnDirectCus.Text = "출하처선택";
            this.btnDirectCus.UseVisualStyleBackColor = false;
            this.btnDirectCus.Click += new System.EventHandler(this.btnDirectCus_Click);
            //
            //btnConfirmDirect
            //
            this.btnConfirmDirect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnConfirmDirect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConfirmDirect.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnConfirmDirect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnConfirmDirect.Location = new System.Drawing.Point(750, 52);
            this.btnConfirmDirect.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnConfirmDirect.Name = "btnConfirmDirect";
            this.btnConfirmDirect.Size = new System.Drawing.Size(160, 38);
            this.btnConfirmDirect.TabIndex = 592;
            this.btnConfirmDirect.Text = "로트출하";
            this.btnConfirmDirect.UseVisualStyleBackColor = false;
            this.btnConfirmDirect.Click += new System.EventHandler(this.btnConfirmDirect_Click);
            //
            //btnDirectSite
            //
            this.btnDirectSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDirectSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDirectSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDirectSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDirectSite.Location = new System.Drawing.Point(240, 8);
            this.btnDirectSite.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDirectSite.Name = "btnDirectSite";
            this.btnDirectSite.Size = new System.Drawing.Size(102, 38);
            this.btnDirectSite.TabIndex = 591;
            this.btnDirectSite.Text = "인천";
            this.btnDirectSite.UseVisualStyleBackColor = false;
            this.btnDirectSite.Click += new System.EventHandler(this.btnDirectSite_Click);
            //
            //button24
            //
            this.button24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button24.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button24.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button24.Location = new System.Drawing.Point(1450, 8);
            this.button24.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(40, 38);
            this.button24.TabIndex = 590;
            this.button24.Text = "button24";
            this.button24.UseVisualStyleBackColor = false;
            this.button24.Visible = false;
            //
            //label113
            //
            this.label113.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label113.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label113.ForeColor = System.Drawing.Color.White;
            this.label113.Location = new System.Drawing.Point(8, 8);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(223, 38);
            this.label113.TabIndex = 589;
            this.label113.Text = "직출하로트";
            this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnSearchDate
            //
            this.btnSearchDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSearchDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearchDate.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSearchDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSearchDate.Location = new System.Drawing.Point(832, 8);
            this.btnSearchDate.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnSearchDate.Name = "btnSearchDate";
            this.btnSearchDate.Size = new System.Drawing.Size(90, 38);
            this.btnSearchDate.TabIndex = 588;
            this.btnSearchDate.Text = "조회";
            this.btnSearchDate.UseVisualStyleBackColor = false;
            this.btnSearchDate.Click += new System.EventHandler(this.btnSearchDate_Click);
            //
            //label114
            //
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label114.Location = new System.Drawing.Point(640, 14);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(22, 24);
            this.label114.TabIndex = 587;
            this.label114.Text = "~";
            //
            //dTpDirect2
            //
            this.dTpDirect2.CalendarFont = new System.Drawing.Font("굴림체", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpDirect2.CustomFormat = "yyyy-MM-dd";
            this.dTpDirect2.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpDirect2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTpDirect2.Location = new System.Drawing.Point(664, 10);
            this.dTpDirect2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTpDirect2.Name = "dTpDirect2";
            this.dTpDirect2.Size = new System.Drawing.Size(160, 32);
            this.dTpDirect2.TabIndex = 586;
            //
            //dTpDirect1
            //
            this.dTpDirect1.CalendarFont = new System.Drawing.Font("굴림체", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpDirect1.CustomFormat = "yyyy-MM-dd";
            this.dTpDirect1.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpDirect1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTpDirect1.Location = new System.Drawing.Point(476, 10);
            this.dTpDirect1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTpDirect1.Name = "dTpDirect1";
            this.dTpDirect1.Size = new System.Drawing.Size(160, 32);
            this.dTpDirect1.TabIndex = 585;
            //
            //label115
            //
            this.label115.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label115.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label115.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label115.Location = new System.Drawing.Point(350, 8);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(120, 38);
            this.label115.TabIndex = 584;
            this.label115.Text = "입고기간";
            this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvDirectCarrier
            //
            this.dGvDirectCarrier.AllowUserToAddRows = false;
            this.dGvDirectCarrier.AllowUserToDeleteRows = false;
            this.dGvDirectCarrier.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvDirectCarrier.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvDirectCarrier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDirectCarrier.EnableHeadersVisualStyles = false;
            this.dGvDirectCarrier.Location = new System.Drawing.Point(916, 96);
            this.dGvDirectCarrier.MultiSelect = true;
            this.dGvDirectCarrier.Name = "dGvDirectCarrier";
            this.dGvDirectCarrier.RowHeadersWidth = 4;
            this.dGvDirectCarrier.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvDirectCarrier.Size = new System.Drawing.Size(955, 364);
            this.dGvDirectCarrier.TabIndex = 583;
            //
            //dGvDirect
            //
            this.dGvDirect.AllowUserToAddRows = false;
            this.dGvDirect.AllowUserToDeleteRows = false;
            this.dGvDirect.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvDirect.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvDirect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDirect.EnableHeadersVisualStyles = false;
            this.dGvDirect.Location = new System.Drawing.Point(8, 96);
            this.dGvDirect.MultiSelect = true;
            this.dGvDirect.Name = "dGvDirect";
            this.dGvDirect.RowHeadersWidth = 4;
            this.dGvDirect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvDirect.Size = new System.Drawing.Size(900, 364);
            this.dGvDirect.TabIndex = 582;
            this.dGvDirect.Click += new System.EventHandler(this.dGvDirect_Click);
            //
            //btnCancelDirShip
            //
            this.btnCancelDirShip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancelDirShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelDirShip.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancelDirShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancelDirShip.Location = new System.Drawing.Point(1150, 470);
            this.btnCancelDirShip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnCancelDirShip.Name = "btnCancelDirShip";
            this.btnCancelDirShip.Size = new System.Drawing.Size(128, 38);
            this.btnCancelDirShip.TabIndex = 581;
            this.btnCancelDirShip.Text = "출하취소";
            this.btnCancelDirShip.UseVisualStyleBackColor = false;
            this.btnCancelDirShip.Click += new System.EventHandler(this.btnCancelDirShip_Click);
            //
            //label56
            //
            this.label56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label56.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Location = new System.Drawing.Point(8, 470);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(223, 38);
            this.label56.TabIndex = 580;
            this.label56.Text = "직출하내역";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvRawMtrlOut
            //
            this.dGvRawMtrlOut.AllowUserToAddRows = false;
            this.dGvRawMtrlOut.AllowUserToDeleteRows = false;
            this.dGvRawMtrlOut.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvRawMtrlOut.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvRawMtrlOut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvRawMtrlOut.EnableHeadersVisualStyles = false;
            this.dGvRawMtrlOut.Location = new System.Drawing.Point(8, 509);
            this.dGvRawMtrlOut.Name = "dGvRawMtrlOut";
            this.dGvRawMtrlOut.RowHeadersWidth = 4;
            this.dGvRawMtrlOut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvRawMtrlOut.Size = new System.Drawing.Size(1270, 443);
            this.dGvRawMtrlOut.TabIndex = 579;
            //
            //출하내역
            //
            this.출하내역.Controls.Add(this.chartProdStockSum);
            this.출하내역.Controls.Add(this.chartProdSpecSum);
            this.출하내역.Controls.Add(this.label170);
            this.출하내역.Controls.Add(this.dGvProdSpecStock);
            this.출하내역.Controls.Add(this.label169);
            this.출하내역.Controls.Add(this.dGvSpecShipSum);
            this.출하내역.Controls.Add(this.btnShipSumExcel);
            this.출하내역.Controls.Add(this.label148);
            this.출하내역.Controls.Add(this.label130);
            this.출하내역.Controls.Add(this.dGvShipDetail);
            this.출하내역.Controls.Add(this.label131);
            this.출하내역.Controls.Add(this.dGvShipSum);
            this.출하내역.Location = new System.Drawing.Point(4, 22);
            this.출하내역.Name = "출하내역";
            this.출하내역.Padding = new System.Windows.Forms.Padding(3);
            this.출하내역.Size = new System.Drawing.Size(1878, 965);
            this.출하내역.TabIndex = 18;
            this.출하내역.Text = "출하내역";
            this.출하내역.UseVisualStyleBackColor = true;
            //
            //chartProdStockSum
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10a = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend10a = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series10a = new System.Windows.Forms.DataVisualization.Charting.Series();
            chartArea10a.Name = "ChartArea1";
            this.chartProdStockSum.ChartAreas.Add(chartArea10a);
            legend10a.Name = "Legend1";
            this.chartProdStockSum.Legends.Add(legend10a);
            series10a.ChartArea = "ChartArea1";
            series10a.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series10a.Legend = "Legend1";
            series10a.Name = "Series1";
            this.chartProdStockSum.Series.Add(series10a);
            this.chartProdStockSum.Location = new System.Drawing.Point(1500, 460);
            this.chartProdStockSum.Name = "chartProdStockSum";
            this.chartProdStockSum.Size = new System.Drawing.Size(370, 488);
            this.chartProdStockSum.TabIndex = 578;
            this.chartProdStockSum.Text = "chart1";
            //
            //chartProdSpecSum
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10b = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend10b = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series10b = new System.Windows.Forms.DataVisualization.Charting.Series();
            chartArea10b.Name = "ChartArea1";
            this.chartProdSpecSum.ChartAreas.Add(chartArea10b);
            legend10b.Name = "Legend1";
            this.chartProdSpecSum.Legends.Add(legend10b);
            series10b.ChartArea = "ChartArea1";
            series10b.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series10b.Legend = "Legend1";
            series10b.Name = "Series1";
            this.chartProdSpecSum.Series.Add(series10b);
            this.chartProdSpecSum.Location = new System.Drawing.Point(1124, 460);
            this.chartProdSpecSum.Name = "chartProdSpecSum";
            this.chartProdSpecSum.Size = new System.Drawing.Size(370, 488);
            this.chartProdSpecSum.TabIndex = 577;
            this.chartProdSpecSum.Text = "chart1";
            //
            //label170
            //
            this.label170.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label170.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label170.ForeColor = System.Drawing.Color.White;
            this.label170.Location = new System.Drawing.Point(1554, 8);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(223, 39);
            this.label170.TabIndex = 576;
            this.label170.Text = "스펙별 재고";
            this.label170.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvProdSpecStock
            //
            this.dGvProdSpecStock.AllowUserToAddRows = false;
            this.dGvProdSpecStock.AllowUserToDeleteRows = false;
            this.dGvProdSpecStock.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProdSpecStock.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvProdSpecStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProdSpecStock.EnableHeadersVisualStyles = false;
            this.dGvProdSpecStock.Location = new System.Drawing.Point(1554, 48);
            this.dGvProdSpecStock.Name = "dGvProdSpecStock";
            this.dGvProdSpecStock.ReadOnly = true;
            this.dGvProdSpecStock.RowHeadersWidth = 4;
            this.dGvProdSpecStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdSpecStock.Size = new System.Drawing.Size(316, 400);
            this.dGvProdSpecStock.TabIndex = 575;
            //
            //label169
            //
            this.label169.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label169.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label169.ForeColor = System.Drawing.Color.White;
            this.label169.Location = new System.Drawing.Point(786, 460);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(223, 39);
            this.label169.TabIndex = 574;
            this.label169.Text = "스펙별 출하";
            this.label169.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvSpecShipSum
            //
            this.dGvSpecShipSum.AllowUserToAddRows = false;
            this.dGvSpecShipSum.AllowUserToDeleteRows = false;
            this.dGvSpecShipSum.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvSpecShipSum.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvSpecShipSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvSpecShipSum.EnableHeadersVisualStyles = false;
            this.dGvSpecShipSum.Location = new System.Drawing.Point(786, 500);
            this.dGvSpecShipSum.Name = "dGvSpecShipSum";
            this.dGvSpecShipSum.ReadOnly = true;
            this.dGvSpecShipSum.RowHeadersWidth = 4;
            this.dGvSpecShipSum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvSpecShipSum.Size = new System.Drawing.Size(330, 448);
            this.dGvSpecShipSum.TabIndex = 573;
            //
            //btnShipSumExcel
            //
            this.btnShipSumExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnShipSumExcel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShipSumExcel.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnShipSumExcel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnShipSumExcel.Location = new System.Drawing.Point(654, 8);
            this.btnShipSumExcel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnShipSumExcel.Name = "btnShipSumExcel";
            this.btnShipSumExcel.Size = new System.Drawing.Size(124, 39);
            this.btnShipSumExcel.TabIndex = 572;
            this.btnShipSumExcel.Text = "Excel";
            this.btnShipSumExcel.UseVisualStyleBackColor = false;
            this.btnShipSumExcel.Click += new System.EventHandler(this.btnShipSumExcel_Click);
            //
            //label148
            //
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(237, 22);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(117, 13);
            this.label148.TabIndex = 571;
            this.label148.Text = "TB_ShipNonBat";
            this.label148.Visible = false;
            //
            //label130
            //
            this.label130.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label130.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label130.ForeColor = System.Drawing.Color.White;
            this.label130.Location = new System.Drawing.Point(786, 8);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(223, 39);
            this.label130.TabIndex = 570;
            this.label130.Text = "출하상세";
            this.label130.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvShipDetail
            //
            this.dGvShipDetail.AllowUserToAddRows = false;
            this.dGvShipDetail.AllowUserToDeleteRows = false;
            this.dGvShipDetail.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvShipDetail.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvShipDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvShipDetail.EnableHeadersVisualStyles = false;
            this.dGvShipDetail.Location = new System.Drawing.Point(786, 48);
            this.dGvShipDetail.Name = "dGvShipDetail";
            this.dGvShipDetail.RowHeadersWidth = 4;
            this.dGvShipDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvShipDetail.Size = new System.Drawing.Size(760, 400);
            this.dGvShipDetail.TabIndex = 569;
            //
            //label131
            //
            this.label131.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label131.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label131.ForeColor = System.Drawing.Color.White;
            this.label131.Location = new System.Drawing.Point(8, 8);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(223, 39);
            this.label131.TabIndex = 568;
            this.label131.Text = "출하내역";
            this.label131.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvShipSum
            //
            this.dGvShipSum.AllowUserToAddRows = false;
            this.dGvShipSum.AllowUserToDeleteRows = false;
            this.dGvShipSum.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvShipSum.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvShipSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvShipSum.EnableHeadersVisualStyles = false;
            this.dGvShipSum.Location = new System.Drawing.Point(8, 48);
            this.dGvShipSum.Name = "dGvShipSum";
            this.dGvShipSum.ReadOnly = true;
            this.dGvShipSum.RowHeadersWidth = 4;
            this.dGvShipSum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvShipSum.Size = new System.Drawing.Size(770, 900);
            this.dGvShipSum.TabIndex = 567;
            this.dGvShipSum.Click += new System.EventHandler(this.dGvShipSum_Click);
            this.dGvShipSum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGvShipSum_KeyDown);
            //
            //제품등록2
            //
            this.제품등록2.Controls.Add(this.btnAddNewProdBat);
            this.제품등록2.Controls.Add(this.tBxNewProdBat);
            this.제품등록2.Controls.Add(this.cBxBatProd);
            this.제품등록2.Controls.Add(this.label221);
            this.제품등록2.Controls.Add(this.dGvProductB);
            this.제품등록2.Controls.Add(this.btnRegBatSite);
            this.제품등록2.Controls.Add(this.textProdCostB);
            this.제품등록2.Controls.Add(this.label42);
            this.제품등록2.Controls.Add(this.tBxDust);
            this.제품등록2.Controls.Add(this.label78);
            this.제품등록2.Controls.Add(this.label79);
            this.제품등록2.Controls.Add(this.tBxCU);
            this.제품등록2.Controls.Add(this.label80);
            this.제품등록2.Controls.Add(this.tBxAL);
            this.제품등록2.Controls.Add(this.tBxFeB);
            this.제품등록2.Controls.Add(this.label81);
            this.제품등록2.Controls.Add(this.tBxSep);
            this.제품등록2.Controls.Add(this.label82);
            this.제품등록2.Controls.Add(this.tBxMIX);
            this.제품등록2.Controls.Add(this.label83);
            this.제품등록2.Controls.Add(this.tBxBM6);
            this.제품등록2.Controls.Add(this.label77);
            this.제품등록2.Controls.Add(this.label72);
            this.제품등록2.Controls.Add(this.tBxBM2);
            this.제품등록2.Controls.Add(this.label73);
            this.제품등록2.Controls.Add(this.tBxBM1);
            this.제품등록2.Controls.Add(this.tBxBM5);
            this.제품등록2.Controls.Add(this.label74);
            this.제품등록2.Controls.Add(this.tBxBM4);
            this.제품등록2.Controls.Add(this.label75);
            this.제품등록2.Controls.Add(this.tBxBM3);
            this.제품등록2.Controls.Add(this.label76);
            this.제품등록2.Controls.Add(this.dGvProductBDetail);
            this.제품등록2.Controls.Add(this.button6);
            this.제품등록2.Controls.Add(this.textBox1);
            this.제품등록2.Controls.Add(this.button20);
            this.제품등록2.Controls.Add(this.button21);
            this.제품등록2.Controls.Add(this.button22);
            this.제품등록2.Controls.Add(this.btnInitB);
            this.제품등록2.Controls.Add(this.btnEditB);
            this.제품등록2.Controls.Add(this.btnDelB);
            this.제품등록2.Controls.Add(this.btnRegB);
            this.제품등록2.Controls.Add(this.dTPProductB);
            this.제품등록2.Controls.Add(this.label67);
            this.제품등록2.Controls.Add(this.label68);
            this.제품등록2.Location = new System.Drawing.Point(4, 22);
            this.제품등록2.Name = "제품등록2";
            this.제품등록2.Padding = new System.Windows.Forms.Padding(3);
            this.제품등록2.Size = new System.Drawing.Size(1878, 965);
            this.제품등록2.TabIndex = 19;
            this.제품등록2.Text = "*제품등록";
            this.제품등록2.UseVisualStyleBackColor = true;
            //
            //btnAddNewProdBat
            //
            this.btnAddNewProdBat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddNewProdBat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddNewProdBat.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddNewProdBat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddNewProdBat.Location = new System.Drawing.Point(1740, 160);
            this.btnAddNewProdBat.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnAddNewProdBat.Name = "btnAddNewProdBat";
            this.btnAddNewProdBat.Size = new System.Drawing.Size(130, 39);
            this.btnAddNewProdBat.TabIndex = 566;
            this.btnAddNewProdBat.Text = "제품추가";
            this.btnAddNewProdBat.UseVisualStyleBackColor = false;
            this.btnAddNewProdBat.Click += new System.EventHandler(this.btnAddNewProdBat_Click);
            //
            //tBxNewProdBat
            //
            this.tBxNewProdBat.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxNewProdBat.Location = new System.Drawing.Point(1431, 160);
            this.tBxNewProdBat.MaxLength = 200;
            this.tBxNewProdBat.Name = "tBxNewProdBat";
            this.tBxNewProdBat.Size = new System.Drawing.Size(300, 39);
            this.tBxNewProdBat.TabIndex = 565;
            //
            //cBxBatProd
            //
            this.cBxBatProd.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxBatProd.FormattingEnabled = true;
            this.cBxBatProd.Location = new System.Drawing.Point(1431, 106);
            this.cBxBatProd.Name = "cBxBatProd";
            this.cBxBatProd.Size = new System.Drawing.Size(439, 35);
            this.cBxBatProd.TabIndex = 564;
            //
            //label221
            //
            this.label221.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label221.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label221.ForeColor = System.Drawing.Color.White;
            this.label221.Location = new System.Drawing.Point(8, 8);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(223, 39);
            this.label221.TabIndex = 563;
            this.label221.Text = "생산로트";
            this.label221.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvProductB
            //
            this.dGvProductB.AllowUserToAddRows = false;
            this.dGvProductB.AllowUserToDeleteRows = false;
            this.dGvProductB.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProductB.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvProductB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProductB.EnableHeadersVisualStyles = false;
            this.dGvProductB.Location = new System.Drawing.Point(8, 48);
            this.dGvProductB.MultiSelect = false;
            this.dGvProductB.Name = "dGvProductB";
            this.dGvProductB.ReadOnly = true;
            this.dGvProductB.RowHeadersWidth = 4;
            this.dGvProductB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProductB.Size = new System.Drawing.Size(400, 900);
            this.dGvProductB.TabIndex = 562;
            this.dGvProductB.Click += new System.EventHandler(this.dGvProductsB_Click);
            //
            //btnRegBatSite
            //
            this.btnRegBatSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnRegBatSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRegBatSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRegBatSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRegBatSite.Location = new System.Drawing.Point(240, 8);
            this.btnRegBatSite.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnRegBatSite.Name = "btnRegBatSite";
            this.btnRegBatSite.Size = new System.Drawing.Size(124, 39);
            this.btnRegBatSite.TabIndex = 561;
            this.btnRegBatSite.Text = "인천";
            this.btnRegBatSite.UseVisualStyleBackColor = false;
            this.btnRegBatSite.Click += new System.EventHandler(this.btnRegBatSite_Click);
            //
            //textProdCostB
            //
            this.textProdCostB.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textProdCostB.Location = new System.Drawing.Point(572, 800);
            this.textProdCostB.MaxLength = 200;
            this.textProdCostB.Name = "textProdCostB";
            this.textProdCostB.Size = new System.Drawing.Size(240, 39);
            this.textProdCostB.TabIndex = 560;
            //
            //label42
            //
            this.label42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label42.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label42.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label42.Location = new System.Drawing.Point(416, 798);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(150, 44);
            this.label42.TabIndex = 559;
            this.label42.Text = "생산원가";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label72
            //
            this.label72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label72.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label72.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label72.Location = new System.Drawing.Point(416, 468);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(150, 44);
            this.label72.TabIndex = 558;
            this.label72.Text = "BM1";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxBM1
            //
            this.tBxBM1.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBM1.Location = new System.Drawing.Point(572, 470);
            this.tBxBM1.MaxLength = 200;
            this.tBxBM1.Name = "tBxBM1";
            this.tBxBM1.Size = new System.Drawing.Size(240, 39);
            this.tBxBM1.TabIndex = 557;
            //
            //label73
            //
            this.label73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label73.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label73.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label73.Location = new System.Drawing.Point(416, 520);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(150, 44);
            this.label73.TabIndex = 556;
            this.label73.Text = "BM2";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxBM2
            //
            this.tBxBM2.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBM2.Location = new System.Drawing.Point(572, 522);
            this.tBxBM2.MaxLength = 200;
            this.tBxBM2.Name = "tBxBM2";
            this.tBxBM2.Size = new System.Drawing.Size(240, 39);
            this.tBxBM2.TabIndex = 555;
            //
            //label74
            //
            this.label74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label74.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label74.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label74.Location = new System.Drawing.Point(416, 572);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(150, 44);
            this.label74.TabIndex = 554;
            this.label74.Text = "BM3";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxBM3
            //
            this.tBxBM3.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBM3.Location = new System.Drawing.Point(572, 574);
            this.tBxBM3.MaxLength = 200;
            this.tBxBM3.Name = "tBxBM3";
            this.tBxBM3.Size = new System.Drawing.Size(240, 39);
            this.tBxBM3.TabIndex = 553;
            //
            //label75
            //
            this.label75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label75.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label75.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label75.Location = new System.Drawing.Point(416, 624);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(150, 44);
            this.label75.TabIndex = 552;
            this.label75.Text = "BM4";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxBM4
            //
            this.tBxBM4.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBM4.Location = new System.Drawing.Point(572, 626);
            this.tBxBM4.MaxLength = 200;
            this.tBxBM4.Name = "tBxBM4";
            this.tBxBM4.Size = new System.Drawing.Size(240, 39);
            this.tBxBM4.TabIndex = 551;
            //
            //label76
            //
            this.label76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label76.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label76.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label76.Location = new System.Drawing.Point(416, 676);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(150, 44);
            this.label76.TabIndex = 550;
            this.label76.Text = "BM5";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxBM5
            //
            this.tBxBM5.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBM5.Location = new System.Drawing.Point(572, 678);
            this.tBxBM5.MaxLength = 200;
            this.tBxBM5.Name = "tBxBM5";
            this.tBxBM5.Size = new System.Drawing.Size(240, 39);
            this.tBxBM5.TabIndex = 549;
            //
            //label77
            //
            this.label77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label77.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label77.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label77.Location = new System.Drawing.Point(416, 728);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(150, 44);
            this.label77.TabIndex = 548;
            this.label77.Text = "BM6";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxBM6
            //
            this.tBxBM6.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBM6.Location = new System.Drawing.Point(572, 730);
            this.tBxBM6.MaxLength = 200;
            this.tBxBM6.Name = "tBxBM6";
            this.tBxBM6.Size = new System.Drawing.Size(240, 39);
            this.tBxBM6.TabIndex = 547;
            //
            //label80
            //
            this.label80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label80.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label80.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label80.Location = new System.Drawing.Point(830, 468);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(150, 44);
            this.label80.TabIndex = 546;
            this.label80.Text = "AL";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxAL
            //
            this.tBxAL.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxAL.Location = new System.Drawing.Point(986, 470);
            this.tBxAL.MaxLength = 200;
            this.tBxAL.Name = "tBxAL";
            this.tBxAL.Size = new System.Drawing.Size(240, 39);
            this.tBxAL.TabIndex = 545;
            //
            //label79
            //
            this.label79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label79.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label79.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label79.Location = new System.Drawing.Point(830, 520);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(150, 44);
            this.label79.TabIndex = 544;
            this.label79.Text = "CU";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxCU
            //
            this.tBxCU.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxCU.Location = new System.Drawing.Point(986, 522);
            this.tBxCU.MaxLength = 200;
            this.tBxCU.Name = "tBxCU";
            this.tBxCU.Size = new System.Drawing.Size(240, 39);
            this.tBxCU.TabIndex = 543;
            //
            //label83
            //
            this.label83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label83.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label83.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label83.Location = new System.Drawing.Point(830, 572);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(150, 44);
            this.label83.TabIndex = 542;
            this.label83.Text = "혼합물";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxMIX
            //
            this.tBxMIX.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxMIX.Location = new System.Drawing.Point(986, 574);
            this.tBxMIX.MaxLength = 200;
            this.tBxMIX.Name = "tBxMIX";
            this.tBxMIX.Size = new System.Drawing.Size(240, 39);
            this.tBxMIX.TabIndex = 541;
            //
            //label82
            //
            this.label82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label82.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label82.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label82.Location = new System.Drawing.Point(830, 624);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(150, 44);
            this.label82.TabIndex = 540;
            this.label82.Text = "분리막";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxSep
            //
            this.tBxSep.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxSep.Location = new System.Drawing.Point(986, 626);
            this.tBxSep.MaxLength = 200;
            this.tBxSep.Name = "tBxSep";
            this.tBxSep.Size = new System.Drawing.Size(240, 39);
            this.tBxSep.TabIndex = 539;
            //
            //label81
            //
            this.label81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label81.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label81.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label81.Location = new System.Drawing.Point(830, 676);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(150, 44);
            this.label81.TabIndex = 538;
            this.label81.Text = "철";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxFeB
            //
            this.tBxFeB.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxFeB.Location = new System.Drawing.Point(986, 678);
            this.tBxFeB.MaxLength = 200;
            this.tBxFeB.Name = "tBxFeB";
            this.tBxFeB.Size = new System.Drawing.Size(240, 39);
            this.tBxFeB.TabIndex = 537;
            //
            //label78
            //
            this.label78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label78.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label78.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label78.Location = new System.Drawing.Point(830, 728);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(150, 44);
            this.label78.TabIndex = 536;
            this.label78.Text = "더스트";
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxDust
            //
            this.tBxDust.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxDust.Location = new System.Drawing.Point(986, 730);
            this.tBxDust.MaxLength = 200;
            this.tBxDust.Name = "tBxDust";
            this.tBxDust.Size = new System.Drawing.Size(240, 39);
            this.tBxDust.TabIndex = 535;
            //
            //dGvProductBDetail
            //
            this.dGvProductBDetail.AllowUserToAddRows = false;
            this.dGvProductBDetail.AllowUserToDeleteRows = false;
            this.dGvProductBDetail.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProductBDetail.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvProductBDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProductBDetail.EnableHeadersVisualStyles = false;
            this.dGvProductBDetail.Location = new System.Drawing.Point(416, 48);
            this.dGvProductBDetail.Name = "dGvProductBDetail";
            this.dGvProductBDetail.RowHeadersWidth = 4;
            this.dGvProductBDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProductBDetail.Size = new System.Drawing.Size(830, 400);
            this.dGvProductBDetail.TabIndex = 534;
            this.dGvProductBDetail.Click += new System.EventHandler(this.dGvProductDetailB_Click);
            //
            //button6
            //
            this.button6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button6.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button6.Location = new System.Drawing.Point(1460, 240);
            this.button6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(95, 31);
            this.button6.TabIndex = 533;
            this.button6.Text = "button6";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            //
            //textBox1
            //
            this.textBox1.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBox1.Location = new System.Drawing.Point(1254, 240);
            this.textBox1.MaxLength = 200;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 31);
            this.textBox1.TabIndex = 532;
            this.textBox1.Visible = false;
            //
            //button20
            //
            this.button20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button20.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button20.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button20.Location = new System.Drawing.Point(1560, 240);
            this.button20.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(95, 31);
            this.button20.TabIndex = 531;
            this.button20.Text = "button20";
            this.button20.UseVisualStyleBackColor = false;
            this.button20.Visible = false;
            //
            //button21
            //
            this.button21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button21.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button21.Location = new System.Drawing.Point(1660, 240);
            this.button21.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(95, 31);
            this.button21.TabIndex = 530;
            this.button21.Text = "button21";
            this.button21.UseVisualStyleBackColor = false;
            this.button21.Visible = false;
            //
            //button22
            //
            this.button22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button22.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button22.Location = new System.Drawing.Point(1760, 240);
            this.button22.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(95, 31);
            this.button22.TabIndex = 529;
            this.button22.Text = "button22";
            this.button22.UseVisualStyleBackColor = false;
            this.button22.Visible = false;
            //
            //btnInitB
            //
            this.btnInitB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnInitB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInitB.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnInitB.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnInitB.Location = new System.Drawing.Point(1408, 880);
            this.btnInitB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnInitB.Name = "btnInitB";
            this.btnInitB.Size = new System.Drawing.Size(140, 56);
            this.btnInitB.TabIndex = 528;
            this.btnInitB.Text = "초기화";
            this.btnInitB.UseVisualStyleBackColor = false;
            this.btnInitB.Click += new System.EventHandler(this.btnInitB_Click);
            //
            //btnEditB
            //
            this.btnEditB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnEditB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditB.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnEditB.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnEditB.Location = new System.Drawing.Point(1716, 880);
            this.btnEditB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnEditB.Name = "btnEditB";
            this.btnEditB.Size = new System.Drawing.Size(140, 56);
            this.btnEditB.TabIndex = 527;
            this.btnEditB.Text = "수정";
            this.btnEditB.UseVisualStyleBackColor = false;
            this.btnEditB.Visible = false;
            this.btnEditB.Click += new System.EventHandler(this.btnEditB_Click);
            //
            //btnDelB
            //
            this.btnDelB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelB.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelB.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDelB.Location = new System.Drawing.Point(1562, 880);
            this.btnDelB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDelB.Name = "btnDelB";
            this.btnDelB.Size = new System.Drawing.Size(140, 56);
            this.btnDelB.TabIndex = 526;
            this.btnDelB.Text = "삭제";
            this.btnDelB.UseVisualStyleBackColor = false;
            this.btnDelB.Visible = false;
            //
            //btnRegB
            //
            this.btnRegB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRegB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRegB.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRegB.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRegB.Location = new System.Drawing.Point(1254, 880);
            this.btnRegB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnRegB.Name = "btnRegB";
            this.btnRegB.Size = new System.Drawing.Size(140, 56);
            this.btnRegB.TabIndex = 525;
            this.btnRegB.Text = "등록";
            this.btnRegB.UseVisualStyleBackColor = false;
            this.btnRegB.Click += new System.EventHandler(this.btnRegB_Click);
            //
            //dTPProductB
            //
            this.dTPProductB.CalendarFont = new System.Drawing.Font("굴림체", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTPProductB.CustomFormat = "yyyy-MM-dd";
            this.dTPProductB.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTPProductB.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTPProductB.Location = new System.Drawing.Point(1431, 50);
            this.dTPProductB.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTPProductB.Name = "dTPProductB";
            this.dTPProductB.Size = new System.Drawing.Size(260, 39);
            this.dTPProductB.TabIndex = 524;
            //
            //label67
            //
            this.label67.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label67.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label67.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label67.Location = new System.Drawing.Point(1254, 48);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(171, 44);
            this.label67.TabIndex = 523;
            this.label67.Text = "생산일자";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label68
            //
            this.label68.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label68.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label68.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label68.Location = new System.Drawing.Point(1254, 104);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(171, 44);
            this.label68.TabIndex = 522;
            this.label68.Text = "제품명";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //제품재고2
            //
            this.제품재고2.Controls.Add(this.btnBatStockSite);
            this.제품재고2.Controls.Add(this.chartProdBStock);
            this.제품재고2.Controls.Add(this.dGvProdBStock);
            this.제품재고2.Controls.Add(this.label70);
            this.제품재고2.Controls.Add(this.label71);
            this.제품재고2.Controls.Add(this.dGvProdBHistory);
            this.제품재고2.Location = new System.Drawing.Point(4, 22);
            this.제품재고2.Name = "제품재고2";
            this.제품재고2.Padding = new System.Windows.Forms.Padding(3);
            this.제품재고2.Size = new System.Drawing.Size(1878, 965);
            this.제품재고2.TabIndex = 20;
            this.제품재고2.Text = "*제품재고";
            this.제품재고2.UseVisualStyleBackColor = true;
            //
            //btnBatStockSite
            //
            this.btnBatStockSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnBatStockSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBatStockSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBatStockSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBatStockSite.Location = new System.Drawing.Point(252, 19);
            this.btnBatStockSite.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnBatStockSite.Name = "btnBatStockSite";
            this.btnBatStockSite.Size = new System.Drawing.Size(124, 39);
            this.btnBatStockSite.TabIndex = 521;
            this.btnBatStockSite.Text = "인천";
            this.btnBatStockSite.UseVisualStyleBackColor = false;
            this.btnBatStockSite.Click += new System.EventHandler(this.btnBatStockSite_Click);
            //
            //chartProdBStock
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10c = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend10c = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series10c = new System.Windows.Forms.DataVisualization.Charting.Series();
            chartArea10c.Name = "ChartArea1";
            this.chartProdBStock.ChartAreas.Add(chartArea10c);
            legend10c.Name = "Legend1";
            this.chartProdBStock.Legends.Add(legend10c);
            series10c.ChartArea = "ChartArea1";
            series10c.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series10c.Legend = "Legend1";
            series10c.Name = "Series1";
            this.chartProdBStock.Series.Add(series10c);
            this.chartProdBStock.Location = new System.Drawing.Point(1431, 59);
            this.chartProdBStock.Name = "chartProdBStock";
            this.chartProdBStock.Size = new System.Drawing.Size(437, 889);
            this.chartProdBStock.TabIndex = 520;
            this.chartProdBStock.Text = "chart1";
            //
            //dGvProdBStock
            //
            this.dGvProdBStock.AllowUserToAddRows = false;
            this.dGvProdBStock.AllowUserToDeleteRows = false;
            this.dGvProdBStock.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProdBStock.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvProdBStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProdBStock.EnableHeadersVisualStyles = false;
            this.dGvProdBStock.Location = new System.Drawing.Point(15, 538);
            this.dGvProdBStock.Name = "dGvProdBStock";
            this.dGvProdBStock.ReadOnly = true;
            this.dGvProdBStock.RowHeadersWidth = 4;
            this.dGvProdBStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdBStock.Size = new System.Drawing.Size(1408, 410);
            this.dGvProdBStock.TabIndex = 519;
            //
            //label70
            //
            this.label70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label70.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label70.ForeColor = System.Drawing.Color.White;
            this.label70.Location = new System.Drawing.Point(15, 498);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(223, 39);
            this.label70.TabIndex = 518;
            this.label70.Text = "제품재고";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label71
            //
            this.label71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label71.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label71.ForeColor = System.Drawing.Color.White;
            this.label71.Location = new System.Drawing.Point(15, 19);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(223, 39);
            this.label71.TabIndex = 517;
            this.label71.Text = "제품생산내역";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvProdBHistory
            //
            this.dGvProdBHistory.AllowUserToAddRows = false;
            this.dGvProdBHistory.AllowUserToDeleteRows = false;
            this.dGvProdBHistory.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProdBHistory.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvProdBHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProdBHistory.EnableHeadersVisualStyles = false;
            this.dGvProdBHistory.Location = new System.Drawing.Point(15, 59);
            this.dGvProdBHistory.Name = "dGvProdBHistory";
            this.dGvProdBHistory.ReadOnly = true;
            this.dGvProdBHistory.RowHeadersWidth = 4;
            this.dGvProdBHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdBHistory.Size = new System.Drawing.Size(1408, 410);
            this.dGvProdBHistory.TabIndex = 516;
        }
    }
}
