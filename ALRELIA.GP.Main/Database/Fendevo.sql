-- The main database (App.config ConnectionString, Initial Catalog Fendevo): every table the
-- program reads and writes but does not create itself. AdminSettings and LocationMapping are
-- created by the program (AdminSettingsController) when missing.
-- Seed: one active user (login admin, password admin), the shapes with their categories, and the
-- match thresholds of each shape category.

CREATE TABLE [dbo].[Users](
	[LoginName] [nvarchar](50) NOT NULL,
	[IsWindows] [bit] NOT NULL,
	[IsActive] [bit] NOT NULL,
	[UserLevelCode] [nvarchar](20) NULL,
	[FullName] [nvarchar](100) NULL,
	[Password] [nvarchar](100) NULL,
 CONSTRAINT [PK_Users] PRIMARY KEY CLUSTERED ([LoginName] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Shapes](
	[RecID] [int] IDENTITY(1,1) NOT NULL,
	[ShapeName] [nvarchar](100) NULL,
	[ShapeCategoryName] [nvarchar](50) NULL,
	[ShapeMapping] [nvarchar](100) NULL,
	[IsActive] [bit] NOT NULL CONSTRAINT [DF_Shapes_IsActive] DEFAULT ((1)),
	[DisplayOrder] [int] NULL,
 CONSTRAINT [PK_Shapes] PRIMARY KEY CLUSTERED ([RecID] ASC)
) ON [PRIMARY]
GO

-- Match thresholds (0..100) per shape category, read and written by the Threshold settings.
CREATE TABLE [dbo].[Thresholds](
	[ShapeCategoryName] [nvarchar](50) NOT NULL,
	[One2OneMatch] [int] NOT NULL,
	[One2ManyMatch] [int] NOT NULL,
	[One2OneInconclusive] [int] NOT NULL,
	[One2ManyInconclusive] [int] NOT NULL,
 CONSTRAINT [PK_Thresholds] PRIMARY KEY CLUSTERED ([ShapeCategoryName] ASC)
) ON [PRIMARY]
GO

-- One fingerprint record per capture: the 0° image and its features, the 180° image (Image2 and
-- the *2 columns, all NULL or all set) and the stone's data.
CREATE TABLE [dbo].[Fendevos](
	[StoneID] [int] IDENTITY(1,1) NOT NULL,
	[DiamondCode] [nvarchar](50) NOT NULL,
	[StoneNumber] [nvarchar](50) NOT NULL,
	[DateCreated] [datetime] NOT NULL CONSTRAINT [DF_Fendevos_DateCreated] DEFAULT (getdate()),
	[ShapeName] [nvarchar](100) NULL,
	[ShapeCategoryName] [nvarchar](50) NULL,
	[LocationCode] [nvarchar](10) NULL,
	[Weight] [decimal](10, 3) NOT NULL CONSTRAINT [DF_Fendevos_Weight] DEFAULT ((0)),
	[Dimension1] [decimal](10, 3) NOT NULL CONSTRAINT [DF_Fendevos_Dimension1] DEFAULT ((0)),
	[Dimension2] [decimal](10, 3) NOT NULL CONSTRAINT [DF_Fendevos_Dimension2] DEFAULT ((0)),
	[Depth] [decimal](10, 3) NOT NULL CONSTRAINT [DF_Fendevos_Depth] DEFAULT ((0)),
	[LostOrStolen] [bit] NOT NULL CONSTRAINT [DF_Fendevos_LostOrStolen] DEFAULT ((0)),
	[Image] [varbinary](max) NOT NULL,
	[TotalPix] [int] NULL,
	[NbNeurons] [int] NOT NULL,
	[NbDistinct] [int] NULL,
	[DistinctRays] [varbinary](max) NOT NULL,
	[DistinctShadows] [varbinary](max) NOT NULL,
	[DistinctAngles] [varbinary](max) NOT NULL,
	[NbBlocks8] [int] NOT NULL,
	[Image2] [varbinary](max) NULL,
	[TotalPix2] [int] NULL,
	[NbNeurons2] [int] NULL,
	[NbDistinct2] [int] NULL,
	[DistinctRays2] [varbinary](max) NULL,
	[DistinctShadows2] [varbinary](max) NULL,
	[DistinctAngles2] [varbinary](max) NULL,
	[NbBlocks82] [int] NULL,
	[RawImage] [varbinary](max) NULL,
	[CreatedBy] [nvarchar](50) NULL,
	[MachineName] [nvarchar](50) NULL,
	[ScannerSerialNumber] [nvarchar](50) NULL,
	[FirmwareVersion] [nvarchar](50) NULL,
	[LotNumber] [nvarchar](50) NULL,
	[RoughId] [nvarchar](50) NULL,
	[RoughWeight] [decimal](10, 3) NULL,
	[ReportNumber] [nvarchar](50) NULL,
	[ReportLab] [nvarchar](50) NULL,
	[Color] [nvarchar](50) NULL,
	[Clarity] [nvarchar](50) NULL,
	[Comments] [nvarchar](max) NULL,
	[G9LVComment] [nvarchar](max) NULL,
	[Registered] [bit] NOT NULL CONSTRAINT [DF_Fendevos_Registered] DEFAULT ((0)),
	[RegisteredOn] [datetime] NULL,
	[LabGrown] [bit] NOT NULL CONSTRAINT [DF_Fendevos_LabGrown] DEFAULT ((0)),
	[IsRepair] [bit] NOT NULL CONSTRAINT [DF_Fendevos_IsRepair] DEFAULT ((0)),
	[Uploaded] [bit] NOT NULL CONSTRAINT [DF_Fendevos_Uploaded] DEFAULT ((0)),
	[LaserLevel] [int] NULL,
	[LaserPower] [int] NULL,
	[ModifiedBy] [nvarchar](50) NULL,
	[DateModified] [datetime] NULL,
 CONSTRAINT [PK_Fendevos] PRIMARY KEY CLUSTERED ([StoneID] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

-- Light-performance data of a record: the 9 images (0 Centre, 1 TR, 2 MR, 3 BR, 4 BC, 5 BL,
-- 6 ML, 7 TL, 8 TC), spots and brightness per image, the symmetry score and the three scales.
CREATE TABLE [dbo].[LightPerformance](
	[DiamondCode] [nvarchar](50) NOT NULL,
	[StoneNumber] [nvarchar](50) NULL,
	[ShapeName] [nvarchar](100) NULL,
	[ShapeCategoryName] [nvarchar](50) NULL,
	[ReportNumber] [nvarchar](50) NULL,
	[ReportLab] [nvarchar](50) NULL,
	[Weight] [decimal](10, 3) NULL,
	[Dimension1] [decimal](10, 3) NULL,
	[Dimension2] [decimal](10, 3) NULL,
	[Depth] [decimal](10, 3) NULL,
	[DateCreated] [datetime] NOT NULL CONSTRAINT [DF_LightPerformance_DateCreated] DEFAULT (getdate()),
	[Mounted] [bit] NOT NULL CONSTRAINT [DF_LightPerformance_Mounted] DEFAULT ((0)),
	[Printed] [bit] NOT NULL CONSTRAINT [DF_LightPerformance_Printed] DEFAULT ((0)),
	[DatePrinted] [datetime] NULL,
	[Img0] [varbinary](max) NULL, [Img1] [varbinary](max) NULL, [Img2] [varbinary](max) NULL,
	[Img3] [varbinary](max) NULL, [Img4] [varbinary](max) NULL, [Img5] [varbinary](max) NULL,
	[Img6] [varbinary](max) NULL, [Img7] [varbinary](max) NULL, [Img8] [varbinary](max) NULL,
	[NumSpots0] [int] NULL, [NumSpots1] [int] NULL, [NumSpots2] [int] NULL,
	[NumSpots3] [int] NULL, [NumSpots4] [int] NULL, [NumSpots5] [int] NULL,
	[NumSpots6] [int] NULL, [NumSpots7] [int] NULL, [NumSpots8] [int] NULL,
	[Brightness0] [int] NULL, [Brightness1] [int] NULL, [Brightness2] [int] NULL,
	[Brightness3] [int] NULL, [Brightness4] [int] NULL, [Brightness5] [int] NULL,
	[Brightness6] [int] NULL, [Brightness7] [int] NULL, [Brightness8] [int] NULL,
	[SymScore] [float] NULL,
	[LightReturnScale] [nvarchar](20) NULL,
	[ScintillationScale] [nvarchar](20) NULL,
	[OpticalSymmetryScale] [nvarchar](20) NULL,
	[Uploaded] [bit] NOT NULL CONSTRAINT [DF_LightPerformance_Uploaded] DEFAULT ((0)),
 CONSTRAINT [PK_LightPerformance] PRIMARY KEY CLUSTERED ([DiamondCode] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

CREATE TABLE [dbo].[Verifications](
	[RecID] [int] IDENTITY(1,1) NOT NULL,
	[StoneNumber] [nvarchar](50) NULL,
	[DiamondCode] [nvarchar](50) NULL,
	[LocationCode] [nvarchar](10) NULL,
	[VerifiedBy] [nvarchar](50) NULL,
	[VerifyPerc] [int] NULL,
	[PowerLevel] [int] NULL,
	[VerifyResult] [nvarchar](20) NULL,
	[VerifiedOn] [datetime] NOT NULL CONSTRAINT [DF_Verifications_VerifiedOn] DEFAULT (getdate()),
	[MachineName] [nvarchar](50) NULL,
	[Comments] [nvarchar](max) NULL,
	[VerifyImage] [varbinary](max) NULL,
	[VerifyImage180] [varbinary](max) NULL,
	[Uploaded] [bit] NOT NULL CONSTRAINT [DF_Verifications_Uploaded] DEFAULT ((0)),
 CONSTRAINT [PK_Verifications] PRIMARY KEY CLUSTERED ([RecID] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

CREATE TABLE [dbo].[Simulants](
	[RecID] [int] IDENTITY(1,1) NOT NULL,
	[StoneNumber] [nvarchar](50) NULL,
	[SimScore] [float] NULL,
	[DateCreated] [datetime] NOT NULL CONSTRAINT [DF_Simulants_DateCreated] DEFAULT (getdate()),
 CONSTRAINT [PK_Simulants] PRIMARY KEY CLUSTERED ([RecID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[SecPhotos](
	[DiamondCode] [nvarchar](50) NOT NULL,
	[Photo] [varbinary](max) NULL,
	[DateCreated] [datetime] NOT NULL CONSTRAINT [DF_SecPhotos_DateCreated] DEFAULT (getdate()),
 CONSTRAINT [PK_SecPhotos] PRIMARY KEY CLUSTERED ([DiamondCode] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

-- Light-performance grades and scores of a stone (DataManager.SynGPLP).
CREATE TABLE [dbo].[LPScores](
	[RecID] [int] IDENTITY(1,1) NOT NULL,
	[StoneNumber] [nvarchar](50) NULL,
	[LightPerformance] [nvarchar](20) NULL,
	[DX] [nvarchar](20) NULL,
	[LPScore] [nvarchar](20) NULL,
	[DXScore] [nvarchar](20) NULL,
	[DAScore] [nvarchar](20) NULL,
	[DSScore] [nvarchar](20) NULL,
	[DateCreated] [datetime] NOT NULL CONSTRAINT [DF_LPScores_DateCreated] DEFAULT (getdate()),
 CONSTRAINT [PK_LPScores] PRIMARY KEY CLUSTERED ([RecID] ASC)
) ON [PRIMARY]
GO

INSERT INTO [dbo].[Users] VALUES (N'admin', 0, 1, N'Manager', N'Administrator', N'admin')
GO

INSERT INTO [dbo].[Shapes] ([ShapeName], [ShapeCategoryName], [ShapeMapping], [IsActive], [DisplayOrder]) VALUES
	(N'Round Brilliant', N'Round', N'RB', 1, 1),
	(N'Round Modified Brilliant', N'Round', N'RMB', 1, 2),
	(N'Kessler 81', N'Round', N'K81', 1, 3),
	(N'Princess', N'Square', N'PR', 1, 4),
	(N'Asscher', N'Square', N'AS', 1, 5),
	(N'Cushion Modified Brilliant', N'Cushion', N'CMB', 1, 6),
	(N'Cushion Brilliant', N'Cushion', N'CB', 1, 7),
	(N'Emerald', N'Step', N'EM', 1, 8),
	(N'Radiant', N'Radiant', N'RAD', 1, 9),
	(N'Oval Modified Brilliant', N'Oval', N'OV', 1, 10),
	(N'Pear Modified Brilliant', N'Pear', N'PS', 1, 11),
	(N'Marquise Modified Brilliant', N'Marquise', N'MQ', 1, 12),
	(N'Heart Modified Brilliant', N'Heart', N'HS', 1, 13),
	(N'Baguette', N'Baguette', N'BG', 1, 14),
	(N'Triangular Modified Brilliant', N'Triangle', N'TR', 1, 15),
	(N'Rectangular Modified Brilliant', N'Rectangular', N'RC', 1, 16),
	(N'Octagon', N'Other', N'OC', 1, 17)
GO

INSERT INTO [dbo].[Thresholds] ([ShapeCategoryName], [One2OneMatch], [One2ManyMatch], [One2OneInconclusive], [One2ManyInconclusive])
SELECT DISTINCT [ShapeCategoryName], 60, 60, 40, 40 FROM [dbo].[Shapes]
GO
