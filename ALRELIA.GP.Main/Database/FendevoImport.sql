-- The import database (App.config ImportConnectionString, Initial Catalog FendevoImport): the
-- grading data of each stock number (g_diamond), the queue of certificates waiting for the
-- blue-scintillation report, and ImportSP (App.config ImportSP), which returns one stone's data.

CREATE TABLE [dbo].[g_diamond](
	[certnumber] [int] NOT NULL,
	[barcode] [nvarchar](50) NULL,
	[JewelryItem] [nvarchar](50) NULL,
	[date_modified] [datetime] NULL,
	[shape] [nvarchar](100) NULL,
	[weight] [decimal](10, 3) NULL,
	[dim1] [decimal](10, 3) NULL,
	[dim2] [decimal](10, 3) NULL,
	[depth] [decimal](10, 3) NULL,
	[color] [nvarchar](20) NULL,
	[clarity] [nvarchar](20) NULL,
	[lot_number] [nvarchar](50) NULL,
	[rough_id] [nvarchar](50) NULL,
	[rough_weight] [decimal](10, 3) NULL,
	[report_lab] [nvarchar](50) NULL,
	[service] [nvarchar](100) NULL,
	[customer] [nvarchar](50) NULL,
	[g9_shape] [nvarchar](100) NULL,
	[lab_grown] [bit] NOT NULL CONSTRAINT [DF_g_diamond_lab_grown] DEFAULT ((0))
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[BlueSCQueue](
	[certnumber] [int] NOT NULL,
	[processed] [bit] NOT NULL CONSTRAINT [DF_BlueSCQueue_processed] DEFAULT ((0)),
	[date_added] [datetime] NOT NULL CONSTRAINT [DF_BlueSCQueue_date_added] DEFAULT (getdate())
) ON [PRIMARY]
GO

-- The Polaroid catalogs (DataManager.GetPolaroidInfo): one table per catalog name.
CREATE TABLE [dbo].[PolaroidGRS](
	[RegistrationID] [nvarchar](50) NOT NULL,
	[Shape] [nvarchar](100) NULL,
	[ShapeCategory] [nvarchar](50) NULL,
	[Weight] [decimal](10, 3) NULL,
	[Image] [varbinary](max) NULL
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

CREATE TABLE [dbo].[EuroGRS](
	[RegistrationID] [nvarchar](50) NOT NULL,
	[Shape] [nvarchar](100) NULL,
	[ShapeCategory] [nvarchar](50) NULL,
	[Weight] [decimal](10, 3) NULL,
	[Image] [varbinary](max) NULL
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

-- Columns named as the fields of ImportData; Shape is the import name, mapped to a shape through
-- Shapes.ShapeMapping of the main database.
CREATE PROCEDURE [dbo].[ImportSP]
	@StockNumber nvarchar(50)
AS
BEGIN
	SET NOCOUNT ON;
	SELECT TOP 1 [shape] AS Shape, [weight] AS Weight, [dim1] AS Dim1, [dim2] AS Dim2, [depth] AS Depth,
		[rough_weight] AS RoughWeight, [lot_number] AS LotNumber, [rough_id] AS RoughID,
		CAST([certnumber] AS nvarchar(50)) AS CertNo, [report_lab] AS ReportLab, [color] AS Color,
		[clarity] AS Clarity, [lab_grown] AS LG
	FROM [dbo].[g_diamond] WHERE [barcode] = @StockNumber ORDER BY [date_modified] DESC
END
GO

INSERT INTO [dbo].[g_diamond] ([certnumber], [barcode], [JewelryItem], [date_modified], [shape], [weight], [dim1], [dim2], [depth],
	[color], [clarity], [lot_number], [rough_id], [rough_weight], [report_lab], [service], [customer], [g9_shape], [lab_grown]) VALUES
	(100001, N'TST0001', N'JW0001', '2024-01-15 10:00:00', N'RB', 1.012, 6.450, 6.480, 3.980, N'G', N'VS1', N'LOT1', N'R1', 2.150, N'GIA', N'Standard', N'1000', N'Round Brilliant', 0),
	(100002, N'TST0002', N'JW0002', '2024-01-16 11:30:00', N'CMB', 2.005, 7.100, 6.900, 4.600, N'F', N'VVS2', N'LOT1', N'R2', 4.020, N'GIA', N'Standard', N'2212', N'Cushion Modified Brilliant', 1)
GO
