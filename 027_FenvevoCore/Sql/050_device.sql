-- DEV_DEVICE_INFO: no code of the parts creates it. Plainest table with the columns the parts read:
-- 012 MigrateAccountInfoData.CreateAcc_View, 021 ACCOUNTING_DEVICESTableAdapter,
-- DeviceInfoMemoryDB.GetPropertyByColumnName / DeviceInfoDBConstant.GetPropertyName callers.
CREATE TABLE DEV_DEVICE_INFO (
    DEVICE_ID               VARCHAR(64) NOT NULL,
    DEVICE_STATUS           VARCHAR(64),
    DISPLAY_NAME            VARCHAR(128),
    IP_ADDRESS              VARCHAR(128),
    IP_ADDRESS_FOR_SORTING  VARCHAR(128),
    HOST_NAME               VARCHAR(128),
    MODEL_NAME              VARCHAR(128),
    BASE_MODEL_NAME         VARCHAR(128),
    MAC_ADDRESS             VARCHAR(32),
    SERIAL_NUMBER           VARCHAR(64),
    DESCRIPTION             VARCHAR(256),
    COLOR_MONO              VARCHAR(16),
    PRINTED_PAGE_TOTAL      DECIMAL(16,0),
    SCANNED_PAGE_TOTAL      DECIMAL(16,0),
    SUPPORT_FAX             VARCHAR(16),
    SUPPORT_SCANNER         VARCHAR(16),
    MANAGE                  INTEGER,
    CONSTRAINT PK_DEV_DEVICE_INFO PRIMARY KEY (DEVICE_ID)
);
