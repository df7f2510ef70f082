namespace DORDENOR
{
    public partial class AlfaOmega : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the battery shipment, battery history, assay and shipment-photo tabs, and the head of the customer tab.
        /// </summary>
        private void InitializeComponentPart11()
        {
            //
            //제품출하2
            //
            this.제품출하2.Controls.Add(this.label85);
            this.제품출하2.Controls.Add(this.tBxBLabel);
            this.제품출하2.Controls.Add(this.label229);
            this.제품출하2.Controls.Add(this.tBxBTruck);
            this.제품출하2.Controls.Add(this.tBxBBagCnt);
            this.제품출하2.Controls.Add(this.label230);
            this.제품출하2.Controls.Add(this.label231);
            this.제품출하2.Controls.Add(this.label227);
            this.제품출하2.Controls.Add(this.label228);
            this.제품출하2.Controls.Add(this.btnDelBProd);
            this.제품출하2.Controls.Add(this.dGvBMix);
            this.제품출하2.Controls.Add(this.label225);
            this.제품출하2.Controls.Add(this.label226);
            this.제품출하2.Controls.Add(this.dTPBatShipDate);
            this.제품출하2.Controls.Add(this.label90);
            this.제품출하2.Controls.Add(this.btnBatShipSite);
            this.제품출하2.Controls.Add(this.label89);
            this.제품출하2.Controls.Add(this.dGbShipBat);
            this.제품출하2.Controls.Add(this.btnAddBatCus);
            this.제품출하2.Controls.Add(this.tBxBatCus);
            this.제품출하2.Controls.Add(this.btnSelBatCus);
            this.제품출하2.Controls.Add(this.btnShipBat);
            this.제품출하2.Controls.Add(this.dGvStockBat);
            this.제품출하2.Controls.Add(this.label88);
            this.제품출하2.Location = new System.Drawing.Point(4, 22);
            this.제품출하2.Name = "제품출하2";
            this.제품출하2.Padding = new System.Windows.Forms.Padding(3);
            this.제품출하2.Size = new System.Drawing.Size(1878, 965);
            this.제품출하2.TabIndex = 22;
            this.제품출하2.Text = "*제품출하";
            this.제품출하2.UseVisualStyleBackColor = true;
            //
            //label85
            //
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label85.Location = new System.Drawing.Point(820, 15);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(110, 24);
            this.label85.TabIndex = 699;
            this.label85.Text = "공장전환";
            //
            //tBxBLabel
            //
            this.tBxBLabel.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBLabel.Location = new System.Drawing.Point(1619, 722);
            this.tBxBLabel.MaxLength = 200;
            this.tBxBLabel.Name = "tBxBLabel";
            this.tBxBLabel.Size = new System.Drawing.Size(251, 50);
            this.tBxBLabel.TabIndex = 698;
            //
            //label229
            //
            this.label229.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label229.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label229.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label229.Location = new System.Drawing.Point(1431, 722);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(171, 52);
            this.label229.TabIndex = 697;
            this.label229.Text = "Bag 라벨";
            this.label229.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxBTruck
            //
            this.tBxBTruck.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBTruck.Location = new System.Drawing.Point(1619, 836);
            this.tBxBTruck.MaxLength = 200;
            this.tBxBTruck.Name = "tBxBTruck";
            this.tBxBTruck.Size = new System.Drawing.Size(251, 50);
            this.tBxBTruck.TabIndex = 696;
            //
            //tBxBBagCnt
            //
            this.tBxBBagCnt.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBBagCnt.Location = new System.Drawing.Point(1619, 779);
            this.tBxBBagCnt.MaxLength = 200;
            this.tBxBBagCnt.Name = "tBxBBagCnt";
            this.tBxBBagCnt.Size = new System.Drawing.Size(251, 50);
            this.tBxBBagCnt.TabIndex = 695;
            //
            //label230
            //
            this.label230.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label230.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label230.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label230.Location = new System.Drawing.Point(1431, 836);
            this.label230.Name = "label230";
            this.label230.Size = new System.Drawing.Size(171, 52);
            this.label230.TabIndex = 694;
            this.label230.Text = "트럭 번호";
            this.label230.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label231
            //
            this.label231.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label231.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label231.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label231.Location = new System.Drawing.Point(1431, 779);
            this.label231.Name = "label231";
            this.label231.Size = new System.Drawing.Size(171, 52);
            this.label231.TabIndex = 693;
            this.label231.Text = "Bag 수량";
            this.label231.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label227
            //
            this.label227.AutoSize = true;
            this.label227.Location = new System.Drawing.Point(556, 23);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(136, 16);
            this.label227.TabIndex = 692;
            this.label227.Text = "TB_ProductBSum";
            this.label227.Visible = false;
            //
            //label228
            //
            this.label228.AutoSize = true;
            this.label228.Location = new System.Drawing.Point(237, 480);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(80, 13);
            this.label228.TabIndex = 691;
            this.label228.Text = "TB_ShipBat";
            this.label228.Visible = false;
            //
            //btnDelBProd
            //
            this.btnDelBProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelBProd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelBProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelBProd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDelBProd.Location = new System.Drawing.Point(1784, 8);
            this.btnDelBProd.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDelBProd.Name = "btnDelBProd";
            this.btnDelBProd.Size = new System.Drawing.Size(87, 39);
            this.btnDelBProd.TabIndex = 690;
            this.btnDelBProd.Text = "삭제";
            this.btnDelBProd.UseVisualStyleBackColor = false;
            this.btnDelBProd.Click += new System.EventHandler(this.btnDelBProd_Click);
            //
            //dGvBMix
            //
            this.dGvBMix.AllowUserToAddRows = false;
            this.dGvBMix.AllowUserToDeleteRows = false;
            this.dGvBMix.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvBMix.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvBMix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvBMix.EnableHeadersVisualStyles = false;
            this.dGvBMix.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvBMix.Location = new System.Drawing.Point(1067, 48);
            this.dGvBMix.Name = "dGvBMix";
            this.dGvBMix.RowHeadersWidth = 4;
            this.dGvBMix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvBMix.Size = new System.Drawing.Size(806, 403);
            this.dGvBMix.TabIndex = 689;
            this.dGvBMix.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvBMix_CellValueChanged);
            this.dGvBMix.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dGvBMix_PreviewKeyDown);
            //
            //label225
            //
            this.label225.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label225.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label225.ForeColor = System.Drawing.Color.White;
            this.label225.Location = new System.Drawing.Point(1067, 8);
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size(177, 39);
            this.label225.TabIndex = 688;
            this.label225.Text = "출하구성목록";
            this.label225.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label226
            //
            this.label226.AutoSize = true;
            this.label226.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label226.Location = new System.Drawing.Point(237, 15);
            this.label226.Name = "label226";
            this.label226.Size = new System.Drawing.Size(196, 24);
            this.label226.TabIndex = 687;
            this.label226.Text = "재고량 더블클릭";
            //
            //dTPBatShipDate
            //
            this.dTPBatShipDate.CalendarFont = new System.Drawing.Font("굴림체", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTPBatShipDate.CustomFormat = "yyyy-MM-dd";
            this.dTPBatShipDate.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTPBatShipDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTPBatShipDate.Location = new System.Drawing.Point(1619, 512);
            this.dTPBatShipDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTPBatShipDate.Name = "dTPBatShipDate";
            this.dTPBatShipDate.Size = new System.Drawing.Size(224, 44);
            this.dTPBatShipDate.TabIndex = 686;
            //
            //label90
            //
            this.label90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label90.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label90.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label90.Location = new System.Drawing.Point(1431, 508);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(171, 52);
            this.label90.TabIndex = 685;
            this.label90.Text = "출하날짜";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnBatShipSite
            //
            this.btnBatShipSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnBatShipSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBatShipSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBatShipSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBatShipSite.Location = new System.Drawing.Point(934, 8);
            this.btnBatShipSite.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnBatShipSite.Name = "btnBatShipSite";
            this.btnBatShipSite.Size = new System.Drawing.Size(124, 39);
            this.btnBatShipSite.TabIndex = 684;
            this.btnBatShipSite.Text = "인천";
            this.btnBatShipSite.UseVisualStyleBackColor = false;
            this.btnBatShipSite.Click += new System.EventHandler(this.btnBatShipSite_Click);
            //
            //label89
            //
            this.label89.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label89.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label89.ForeColor = System.Drawing.Color.White;
            this.label89.Location = new System.Drawing.Point(8, 466);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(223, 39);
            this.label89.TabIndex = 683;
            this.label89.Text = "제품출하내역";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGbShipBat
            //
            this.dGbShipBat.AllowUserToAddRows = false;
            this.dGbShipBat.AllowUserToDeleteRows = false;
            this.dGbShipBat.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGbShipBat.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGbShipBat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGbShipBat.EnableHeadersVisualStyles = false;
            this.dGbShipBat.Location = new System.Drawing.Point(8, 508);
            this.dGbShipBat.Name = "dGbShipBat";
            this.dGbShipBat.ReadOnly = true;
            this.dGbShipBat.RowHeadersWidth = 4;
            this.dGbShipBat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGbShipBat.Size = new System.Drawing.Size(1418, 441);
            this.dGbShipBat.TabIndex = 682;
            //
            //btnAddBatCus
            //
            this.btnAddBatCus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddBatCus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddBatCus.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddBatCus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddBatCus.Location = new System.Drawing.Point(1700, 669);
            this.btnAddBatCus.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnAddBatCus.Name = "btnAddBatCus";
            this.btnAddBatCus.Size = new System.Drawing.Size(172, 42);
            this.btnAddBatCus.TabIndex = 681;
            this.btnAddBatCus.Text = "출하처추가";
            this.btnAddBatCus.UseVisualStyleBackColor = false;
            this.btnAddBatCus.Click += new System.EventHandler(this.btnAddBatCus_Click);
            //
            //tBxBatCus
            //
            this.tBxBatCus.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBatCus.Location = new System.Drawing.Point(1431, 622);
            this.tBxBatCus.MaxLength = 200;
            this.tBxBatCus.Name = "tBxBatCus";
            this.tBxBatCus.Size = new System.Drawing.Size(441, 44);
            this.tBxBatCus.TabIndex = 680;
            //
            //btnSelBatCus
            //
            this.btnSelBatCus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSelBatCus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelBatCus.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSelBatCus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSelBatCus.Location = new System.Drawing.Point(1431, 579);
            this.btnSelBatCus.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnSelBatCus.Name = "btnSelBatCus";
            this.btnSelBatCus.Size = new System.Drawing.Size(172, 40);
            this.btnSelBatCus.TabIndex = 679;
            this.btnSelBatCus.Text = "출하처선택";
            this.btnSelBatCus.UseVisualStyleBackColor = false;
            this.btnSelBatCus.Click += new System.EventHandler(this.btnSelBatCus_Click);
            //
            //btnShipBat
            //
            this.btnShipBat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnShipBat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShipBat.Font = new System.Drawing.Font("굴림", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnShipBat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnShipBat.Location = new System.Drawing.Point(1734, 893);
            this.btnShipBat.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnShipBat.Name = "btnShipBat";
            this.btnShipBat.Size = new System.Drawing.Size(137, 56);
            this.btnShipBat.TabIndex = 678;
            this.btnShipBat.Text = "출하";
            this.btnShipBat.UseVisualStyleBackColor = false;
            this.btnShipBat.Click += new System.EventHandler(this.btnShipBat_Click);
            //
            //dGvStockBat
            //
            this.dGvStockBat.AllowUserToAddRows = false;
            this.dGvStockBat.AllowUserToDeleteRows = false;
            this.dGvStockBat.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvStockBat.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvStockBat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvStockBat.EnableHeadersVisualStyles = false;
            this.dGvStockBat.Location = new System.Drawing.Point(8, 48);
            this.dGvStockBat.MultiSelect = false;
            this.dGvStockBat.Name = "dGvStockBat";
            this.dGvStockBat.ReadOnly = true;
            this.dGvStockBat.RowHeadersWidth = 4;
            this.dGvStockBat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvStockBat.Size = new System.Drawing.Size(1053, 403);
            this.dGvStockBat.TabIndex = 677;
            this.dGvStockBat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvStockBat_CellDoubleClick);
            //
            //label88
            //
            this.label88.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label88.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label88.ForeColor = System.Drawing.Color.White;
            this.label88.Location = new System.Drawing.Point(8, 8);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(223, 39);
            this.label88.TabIndex = 676;
            this.label88.Text = "제품재고";
            this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //출하내역2
            //
            this.출하내역2.Controls.Add(this.chartProdStockBSum);
            this.출하내역2.Controls.Add(this.chartProdSpecBSum);
            this.출하내역2.Controls.Add(this.label86);
            this.출하내역2.Controls.Add(this.dGvProdSpecBStock);
            this.출하내역2.Controls.Add(this.label222);
            this.출하내역2.Controls.Add(this.dGvSpecShipBSum);
            this.출하내역2.Controls.Add(this.button2);
            this.출하내역2.Controls.Add(this.label223);
            this.출하내역2.Controls.Add(this.label224);
            this.출하내역2.Controls.Add(this.dGvShipBDetail);
            this.출하내역2.Controls.Add(this.label234);
            this.출하내역2.Controls.Add(this.dGvShipBSum);
            this.출하내역2.Location = new System.Drawing.Point(4, 22);
            this.출하내역2.Name = "출하내역2";
            this.출하내역2.Padding = new System.Windows.Forms.Padding(3);
            this.출하내역2.Size = new System.Drawing.Size(1878, 965);
            this.출하내역2.TabIndex = 23;
            this.출하내역2.Text = "*출하내역";
            this.출하내역2.UseVisualStyleBackColor = true;
            //
            //chartProdStockBSum
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11a = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend11a = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series11a = new System.Windows.Forms.DataVisualization.Charting.Series();
            chartArea11a.Name = "ChartArea1";
            this.chartProdStockBSum.ChartAreas.Add(chartArea11a);
            legend11a.Name = "Legend1";
            this.chartProdStockBSum.Legends.Add(legend11a);
            series11a.ChartArea = "ChartArea1";
            series11a.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series11a.Legend = "Legend1";
            series11a.Name = "Series1";
            this.chartProdStockBSum.Series.Add(series11a);
            this.chartProdStockBSum.Location = new System.Drawing.Point(1500, 460);
            this.chartProdStockBSum.Name = "chartProdStockBSum";
            this.chartProdStockBSum.Size = new System.Drawing.Size(370, 488);
            this.chartProdStockBSum.TabIndex = 675;
            this.chartProdStockBSum.Text = "chart1";
            //
            //chartProdSpecBSum
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11b = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend11b = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series11b = new System.Windows.Forms.DataVisualization.Charting.Series();
            chartArea11b.Name = "ChartArea1";
            this.chartProdSpecBSum.ChartAreas.Add(chartArea11b);
            legend11b.Name = "Legend1";
            this.chartProdSpecBSum.Legends.Add(legend11b);
            series11b.ChartArea = "ChartArea1";
            series11b.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series11b.Legend = "Legend1";
            series11b.Name = "Series1";
            this.chartProdSpecBSum.Series.Add(series11b);
            this.chartProdSpecBSum.Location = new System.Drawing.Point(1124, 460);
            this.chartProdSpecBSum.Name = "chartProdSpecBSum";
            this.chartProdSpecBSum.Size = new System.Drawing.Size(370, 488);
            this.chartProdSpecBSum.TabIndex = 674;
            this.chartProdSpecBSum.Text = "chart1";
            //
            //label86
            //
            this.label86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label86.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label86.ForeColor = System.Drawing.Color.White;
            this.label86.Location = new System.Drawing.Point(1554, 8);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(223, 39);
            this.label86.TabIndex = 673;
            this.label86.Text = "스펙별 재고";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvProdSpecBStock
            //
            this.dGvProdSpecBStock.AllowUserToAddRows = false;
            this.dGvProdSpecBStock.AllowUserToDeleteRows = false;
            this.dGvProdSpecBStock.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProdSpecBStock.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvProdSpecBStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProdSpecBStock.EnableHeadersVisualStyles = false;
            this.dGvProdSpecBStock.Location = new System.Drawing.Point(1554, 48);
            this.dGvProdSpecBStock.Name = "dGvProdSpecBStock";
            this.dGvProdSpecBStock.ReadOnly = true;
            this.dGvProdSpecBStock.RowHeadersWidth = 4;
            this.dGvProdSpecBStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdSpecBStock.Size = new System.Drawing.Size(316, 400);
            this.dGvProdSpecBStock.TabIndex = 672;
            //
            //label222
            //
            this.label222.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label222.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label222.ForeColor = System.Drawing.Color.White;
            this.label222.Location = new System.Drawing.Point(786, 460);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(223, 39);
            this.label222.TabIndex = 671;
            this.label222.Text = "스펙별 출하";
            this.label222.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvSpecShipBSum
            //
            this.dGvSpecShipBSum.AllowUserToAddRows = false;
            this.dGvSpecShipBSum.AllowUserToDeleteRows = false;
            this.dGvSpecShipBSum.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvSpecShipBSum.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvSpecShipBSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvSpecShipBSum.EnableHeadersVisualStyles = false;
            this.dGvSpecShipBSum.Location = new System.Drawing.Point(786, 500);
            this.dGvSpecShipBSum.Name = "dGvSpecShipBSum";
            this.dGvSpecShipBSum.ReadOnly = true;
            this.dGvSpecShipBSum.RowHeadersWidth = 4;
            this.dGvSpecShipBSum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvSpecShipBSum.Size = new System.Drawing.Size(330, 448);
            this.dGvSpecShipBSum.TabIndex = 670;
            //
            //button2
            //
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button2.Location = new System.Drawing.Point(654, 8);
            this.button2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(124, 39);
            this.button2.TabIndex = 669;
            this.button2.Text = "Excel";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Visible = false;
            //
            //label223
            //
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(237, 22);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(80, 13);
            this.label223.TabIndex = 668;
            this.label223.Text = "TB_ShipBat";
            this.label223.Visible = false;
            //
            //label224
            //
            this.label224.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label224.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label224.ForeColor = System.Drawing.Color.White;
            this.label224.Location = new System.Drawing.Point(786, 8);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(223, 39);
            this.label224.TabIndex = 667;
            this.label224.Text = "출하상세";
            this.label224.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvShipBDetail
            //
            this.dGvShipBDetail.AllowUserToAddRows = false;
            this.dGvShipBDetail.AllowUserToDeleteRows = false;
            this.dGvShipBDetail.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvShipBDetail.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvShipBDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvShipBDetail.EnableHeadersVisualStyles = false;
            this.dGvShipBDetail.Location = new System.Drawing.Point(786, 48);
            this.dGvShipBDetail.Name = "dGvShipBDetail";
            this.dGvShipBDetail.RowHeadersWidth = 4;
            this.dGvShipBDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvShipBDetail.Size = new System.Drawing.Size(760, 400);
            this.dGvShipBDetail.TabIndex = 666;
            //
            //label234
            //
            this.label234.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label234.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label234.ForeColor = System.Drawing.Color.White;
            this.label234.Location = new System.Drawing.Point(8, 8);
            this.label234.Name = "label234";
            this.label234.Size = new System.Drawing.Size(223, 39);
            this.label234.TabIndex = 665;
            this.label234.Text = "출하내역";
            this.label234.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvShipBSum
            //
            this.dGvShipBSum.AllowUserToAddRows = false;
            this.dGvShipBSum.AllowUserToDeleteRows = false;
            this.dGvShipBSum.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvShipBSum.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvShipBSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvShipBSum.EnableHeadersVisualStyles = false;
            this.dGvShipBSum.Location = new System.Drawing.Point(8, 48);
            this.dGvShipBSum.Name = "dGvShipBSum";
            this.dGvShipBSum.ReadOnly = true;
            this.dGvShipBSum.RowHeadersWidth = 4;
            this.dGvShipBSum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvShipBSum.Size = new System.Drawing.Size(770, 900);
            this.dGvShipBSum.TabIndex = 664;
            this.dGvShipBSum.Click += new System.EventHandler(this.dGvShipBSum_Click);
            //
            //품위OQC
            //
            this.품위OQC.Controls.Add(this.cbxOQC);
            this.품위OQC.Controls.Add(this.label109);
            this.품위OQC.Controls.Add(this.btnOCQExcel);
            this.품위OQC.Controls.Add(this.btnOQC);
            this.품위OQC.Controls.Add(this.label112);
            this.품위OQC.Controls.Add(this.dTpOQC2);
            this.품위OQC.Controls.Add(this.dTpOQC1);
            this.품위OQC.Controls.Add(this.dGvOQC);
            this.품위OQC.Location = new System.Drawing.Point(4, 22);
            this.품위OQC.Name = "품위OQC";
            this.품위OQC.Padding = new System.Windows.Forms.Padding(3);
            this.품위OQC.Size = new System.Drawing.Size(1878, 965);
            this.품위OQC.TabIndex = 24;
            this.품위OQC.Text = "*품위";
            this.품위OQC.UseVisualStyleBackColor = true;
            //
            //cbxOQC
            //
            this.cbxOQC.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbxOQC.FormattingEnabled = true;
            this.cbxOQC.Location = new System.Drawing.Point(113, 11);
            this.cbxOQC.Name = "cbxOQC";
            this.cbxOQC.Size = new System.Drawing.Size(300, 32);
            this.cbxOQC.TabIndex = 663;
            //
            //label109
            //
            this.label109.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label109.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label109.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label109.Location = new System.Drawing.Point(8, 8);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(100, 38);
            this.label109.TabIndex = 662;
            this.label109.Text = "제품";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnOCQExcel
            //
            this.btnOCQExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOCQExcel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOCQExcel.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOCQExcel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnOCQExcel.Location = new System.Drawing.Point(910, 8);
            this.btnOCQExcel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnOCQExcel.Name = "btnOCQExcel";
            this.btnOCQExcel.Size = new System.Drawing.Size(124, 38);
            this.btnOCQExcel.TabIndex = 661;
            this.btnOCQExcel.Text = "Excel";
            this.btnOCQExcel.UseVisualStyleBackColor = false;
            this.btnOCQExcel.Click += new System.EventHandler(this.btnOCQExcel_Click);
            //
            //btnOQC
            //
            this.btnOQC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOQC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOQC.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOQC.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnOQC.Location = new System.Drawing.Point(790, 8);
            this.btnOQC.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnOQC.Name = "btnOQC";
            this.btnOQC.Size = new System.Drawing.Size(110, 38);
            this.btnOQC.TabIndex = 660;
            this.btnOQC.Text = "조회";
            this.btnOQC.UseVisualStyleBackColor = false;
            this.btnOQC.Click += new System.EventHandler(this.btnOQC_Click);
            //
            //label112
            //
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label112.Location = new System.Drawing.Point(590, 14);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(22, 24);
            this.label112.TabIndex = 659;
            this.label112.Text = "~";
            //
            //dTpOQC2
            //
            this.dTpOQC2.CalendarFont = new System.Drawing.Font("굴림체", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpOQC2.CustomFormat = "yyyy-MM-dd";
            this.dTpOQC2.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpOQC2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTpOQC2.Location = new System.Drawing.Point(614, 10);
            this.dTpOQC2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTpOQC2.Name = "dTpOQC2";
            this.dTpOQC2.Size = new System.Drawing.Size(160, 32);
            this.dTpOQC2.TabIndex = 658;
            //
            //dTpOQC1
            //
            this.dTpOQC1.CalendarFont = new System.Drawing.Font("굴림체", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpOQC1.CustomFormat = "yyyy-MM-dd";
            this.dTpOQC1.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dTpOQC1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTpOQC1.Location = new System.Drawing.Point(425, 10);
            this.dTpOQC1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTpOQC1.Name = "dTpOQC1";
            this.dTpOQC1.Size = new System.Drawing.Size(160, 32);
            this.dTpOQC1.TabIndex = 657;
            //
            //dGvOQC
            //
            this.dGvOQC.AllowUserToAddRows = false;
            this.dGvOQC.AllowUserToDeleteRows = false;
            this.dGvOQC.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvOQC.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvOQC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvOQC.EnableHeadersVisualStyles = false;
            this.dGvOQC.Location = new System.Drawing.Point(8, 54);
            this.dGvOQC.Name = "dGvOQC";
            this.dGvOQC.ReadOnly = true;
            this.dGvOQC.RowHeadersWidth = 4;
            this.dGvOQC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvOQC.Size = new System.Drawing.Size(1862, 896);
            this.dGvOQC.TabIndex = 656;
            //
            //출하사진
            //
            this.출하사진.Controls.Add(this.label118);
            this.출하사진.Controls.Add(this.BatteryShipment);
            this.출하사진.Controls.Add(this.label101);
            this.출하사진.Controls.Add(this.dgvShipList);
            this.출하사진.Location = new System.Drawing.Point(4, 22);
            this.출하사진.Name = "출하사진";
            this.출하사진.Padding = new System.Windows.Forms.Padding(3);
            this.출하사진.Size = new System.Drawing.Size(1878, 965);
            this.출하사진.TabIndex = 26;
            this.출하사진.Text = "*출하사진";
            this.출하사진.UseVisualStyleBackColor = true;
            //
            //label118
            //
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label118.Location = new System.Drawing.Point(240, 15);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(460, 24);
            this.label118.TabIndex = 655;
            this.label118.Text = "목록을 더블클릭하면 출하사진이 나옵니다";
            //
            //BatteryShipment
            //
            this.BatteryShipment.LocalReport.ReportPath = "BatteryShipment.rdlc";
            this.BatteryShipment.Location = new System.Drawing.Point(716, 8);
            this.BatteryShipment.Name = "BatteryShipment";
            this.BatteryShipment.Size = new System.Drawing.Size(1154, 940);
            this.BatteryShipment.TabIndex = 654;
            //
            //label101
            //
            this.label101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label101.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label101.ForeColor = System.Drawing.Color.White;
            this.label101.Location = new System.Drawing.Point(8, 8);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(223, 39);
            this.label101.TabIndex = 653;
            this.label101.Text = "출하목록";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dgvShipList
            //
            this.dgvShipList.AllowUserToAddRows = false;
            this.dgvShipList.AllowUserToDeleteRows = false;
            this.dgvShipList.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvShipList.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dgvShipList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShipList.EnableHeadersVisualStyles = false;
            this.dgvShipList.Location = new System.Drawing.Point(8, 48);
            this.dgvShipList.MultiSelect = false;
            this.dgvShipList.Name = "dgvShipList";
            this.dgvShipList.ReadOnly = true;
            this.dgvShipList.RowHeadersWidth = 4;
            this.dgvShipList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShipList.Size = new System.Drawing.Size(700, 900);
            this.dgvShipList.TabIndex = 652;
            this.dgvShipList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.고객명, this.날짜, this.제품명, this.트럭_컨테이너, this.BAG, this.출하량});
            this.dgvShipList.DoubleClick += new System.EventHandler(this.dgvShipList_DoubleClick);
            //
            //고객명
            //
            this.고객명.DataPropertyName = "고객명";
            this.고객명.HeaderText = "고객명";
            this.고객명.Name = "고객명";
            this.고객명.ReadOnly = true;
            //
            //날짜
            //
            this.날짜.DataPropertyName = "날짜";
            this.날짜.HeaderText = "날짜";
            this.날짜.Name = "날짜";
            this.날짜.ReadOnly = true;
            //
            //제품명
            //
            this.제품명.DataPropertyName = "제품명";
            this.제품명.HeaderText = "제품명";
            this.제품명.Name = "제품명";
            this.제품명.ReadOnly = true;
            //
            //트럭_컨테이너
            //
            this.트럭_컨테이너.DataPropertyName = "트럭_컨테이너";
            this.트럭_컨테이너.HeaderText = "트럭_컨테이너";
            this.트럭_컨테이너.Name = "트럭_컨테이너";
            this.트럭_컨테이너.ReadOnly = true;
            //
            //BAG
            //
            this.BAG.DataPropertyName = "BAG";
            this.BAG.HeaderText = "BAG";
            this.BAG.Name = "BAG";
            this.BAG.ReadOnly = true;
            //
            //출하량
            //
            this.출하량.DataPropertyName = "출하량";
            this.출하량.HeaderText = "출하량";
            this.출하량.Name = "출하량";
            this.출하량.ReadOnly = true;
            //
            //기준정보고객
            //
            this.기준정보고객.Controls.Add(this.btnInquiry);
            this.기준정보고객.Controls.Add(this.cBxNonUse);
            this.기준정보고객.Controls.Add(this.cBxUse);
            this.기준정보고객.Controls.Add(this.btnNonUse);
            this.기준정보고객.Controls.Add(this.btnUse);
            this.기준정보고객.Controls.Add(this.btnCusInit);
            this.기준정보고객.Controls.Add(this.btnCusDel);
            this.기준정보고객.Controls.Add(this.btnCusUpd);
            this.기준정보고객.Controls.Add(this.btnCusAdd);
            this.기준정보고객.Controls.Add(this.label51);
            this.기준정보고객.Controls.Add(this.tBxCusName);
            this.기준정보고객.Controls.Add(this.gBxCusGubun);
            this.기준정보고객.Controls.Add(this.label52);
            this.기준정보고객.Controls.Add(this.label53);
            this.기준정보고객.Controls.Add(this.tBxCusBoss);
            this.기준정보고객.Controls.Add(this.dGvAllCus);
            this.기준정보고객.Controls.Add(this.label11);
            this.기준정보고객.Location = new System.Drawing.Point(4, 22);
            this.기준정보고객.Name = "기준정보고객";
            this.기준정보고객.Padding = new System.Windows.Forms.Padding(3);
            this.기준정보고객.Size = new System.Drawing.Size(1878, 965);
            this.기준정보고객.TabIndex = 13;
            this.기준정보고객.Text = "고객";
            this.기준정보고객.UseVisualStyleBackColor = true;
            //
            //btnInquiry
            //
            this.btnInquiry.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnInquiry.Location = new System.Drawing.Point(819, 11);
            this.btnInquiry.Name = "btnInquiry";
            this.btnInquiry.Size = new System.Drawing.Size(126, 32);
            this.btnInquiry.TabIndex = 651;
            this.btnInquiry.Text = "조회";
            this.btnInquiry.UseVisualStyleBackColor = true;
            this.btnInquiry.Click += new System.EventHandler(this.btnInquiry_Click);
            //
            //cBxNonUse
            //
            this.cBxNonUse.AutoSize = true;
            this.cBxNonUse.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxNonUse.Location = new System.Drawing.Point(700, 8);
            this.cBxNonUse.Name = "cBxNonUse";
            this.cBxNonUse.Size = new System.Drawing.Size(115, 31);
            this.cBxNonUse.TabIndex = 650;
            this.cBxNonUse.Text = "비거래";
            this.cBxNonUse.UseVisualStyleBackColor = true;
            this.cBxNonUse.CheckedChanged += new System.EventHandler(this.cBxNonUse_CheckedChanged);
            //
            //cBxUse
            //
            this.cBxUse.AutoSize = true;
            this.cBxUse.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxUse.Location = new System.Drawing.Point(600, 8);
            this.cBxUse.Name = "cBxUse";
            this.cBxUse.Size = new System.Drawing.Size(87, 31);
            this.cBxUse.TabIndex = 649;
            this.cBxUse.Text = "거래";
            this.cBxUse.UseVisualStyleBackColor = true;
            this.cBxUse.CheckedChanged += new System.EventHandler(this.cBxUse_CheckedChanged);
            //
            //btnNonUse
            //
            this.btnNonUse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnNonUse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNonUse.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNonUse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnNonUse.Location = new System.Drawing.Point(1014, 895);
            this.btnNonUse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnNonUse.Name = "btnNonUse";
            this.btnNonUse.Size = new System.Drawing.Size(240, 50);
            this.btnNonUse.TabIndex = 648;
            this.btnNonUse.Text = "비거래";
            this.btnNonUse.UseVisualStyleBackColor = false;
            this.btnNonUse.Click += new System.EventHandler(this.btnNonUse_Click);
            //
            //btnUse
            //
            this.btnUse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUse.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnUse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnUse.Location = new System.Drawing.Point(1264, 895);
            this.btnUse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(240, 50);
            this.btnUse.TabIndex = 647;
            this.btnUse.Text = "거래";
            this.btnUse.UseVisualStyleBackColor = false;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            //
            //btnCusInit
            //
            this.btnCusInit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCusInit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCusInit.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCusInit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCusInit.Location = new System.Drawing.Point(1527, 260);
            this.btnCusInit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnCusInit.Name = "btnCusInit";
            this.btnCusInit.Size = new System.Drawing.Size(165, 50);
            this.btnCusInit.TabIndex = 646;
            this.btnCusInit.Text = "초기화";
            this.btnCusInit.UseVisualStyleBackColor = false;
            this.btnCusInit.Click += new System.EventHandler(this.btnCusInit_Click);
            //
            //btnCusDel
            //
            this.btnCusDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCusDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCusDel.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCusDel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCusDel.Location = new System.Drawing.Point(1356, 260);
            this.btnCusDel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnCusDel.Name = "btnCusDel";
            this.btnCusDel.Size = new System.Drawing.Size(165, 50);
            this.btnCusDel.TabIndex = 645;
            this.btnCusDel.Text = "삭제";
            this.btnCusDel.UseVisualStyleBackColor = false;
            this.btnCusDel.Click += new System.EventHandler(this.btnCusDel_Click);
            //
            //btnCusUpd
            //
            this.btnCusUpd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCusUpd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCusUpd.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCusUpd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCusUpd.Location = new System.Drawing.Point(1185, 260);
            this.btnCusUpd.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnCusUpd.Name = "btnCusUpd";
            this.btnCusUpd.Size = new System.Drawing.Size(165, 50);
            this.btnCusUpd.TabIndex = 644;
            this.btnCusUpd.Text = "수정";
            this.btnCusUpd.UseVisualStyleBackColor = false;
            this.btnCusUpd.Click += new System.EventHandler(this.btnCusUpd_Click);
            //
            //btnCusAdd
            //
            this.btnCusAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCusAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCusAdd.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCusAdd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCusAdd.Location = new System.Drawing.Point(1014, 260);
            this.btnCusAdd.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnCusAdd.Name = "btnCusAdd";
            this.btnCusAdd.Size = new System.Drawing.Size(165, 50);
            this.btnCusAdd.TabIndex = 643;
            this.btnCusAdd.Text = "등록";
            this.btnCusAdd.UseVisualStyleBackColor = false;
            this.btnCusAdd.Click += new System.EventHandler(this.btnCusAdd_Click);
            //
            //label51
            //
            this.label51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label51.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label51.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label51.Location = new System.Drawing.Point(1014, 45);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(141, 50);
            this.label51.TabIndex = 642;
            this.label51.Text = "*고객명";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxCusName
            //
            this.tBxCusName.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxCusName.Location = new System.Drawing.Point(1160, 45);
            this.tBxCusName.MaxLength = 200;
            this.tBxCusName.Name = "tBxCusName";
            this.tBxCusName.Size = new System.Drawing.Size(537, 50);
            this.tBxCusName.TabIndex = 641;
            //
            //gBxCusGubun
            //
            this.gBxCusGubun.Controls.Add(this.radioButton7);
            this.gBxCusGubun.Controls.Add(this.radioButton8);
            this.gBxCusGubun.Location = new System.Drawing.Point(1160, 101);
            this.gBxCusGubun.Name = "gBxCusGubun";
            this.gBxCusGubun.Size = new System.Drawing.Size(537, 62);
            this.gBxCusGubun.TabIndex = 640;
            this.gBxCusGubun.TabStop = false;
            //
            //radioButton7
            //
            this.radioButton7.AutoSize = true;
            this.radioButton7.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radioButton7.Location = new System.Drawing.Point(27, 14);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(141, 39);
            this.radioButton7.TabIndex = 639;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "매입처";
            this.radioButton7.UseVisualStyleBackColor = true;
            //
            //radioButton8
            //
            this.radioButton8.AutoSize = true;
            this.radioButton8.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radioButton8.Location = new System.Drawing.Point(200, 14);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(141, 39);
            this.radioButton8.TabIndex = 638;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "매출처";
        }
    }
}
