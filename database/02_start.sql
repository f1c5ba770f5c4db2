-- The rows the program needs to start and log in.
INSERT INTO HRM_COMPANY (COMPANY_ID, COMPANY_NAME, USE_AZURE_AD, IS_USE_NEW_CODE) VALUES ('GARRERIA', 'GARRERIA', NULL, 0);

-- ADMIN, password "admin" as Functions.Encrypt stores it.
INSERT INTO HRM_USER (USER_ID, USER_NAME, PASSWORD, USER_GROUP_ID, LIST_USER_GROUP_ID, EMPLOYEE_ID)
VALUES ('ADMIN', 'Administrator', 'kTJCXO5Y238=', 'ADMIN', 'ADMIN', NULL);

INSERT INTO system_var (system_var_id, system_var_value, var_value_type) VALUES
    ('21', 'N', 'System.Boolean'),
    ('MAIN_CURRENCY', 'VND', '.'),
    ('SECOND_CURRENCY', '', '.'),
    ('CURRENCY_ID_VND', 'VND', '.'),
    ('DECIMAL_SYMBOL', '.', '.'),
    ('THOUSAND_SYMBOL', ',', '.'),
    ('DECIMAL_QTY', '2', 'System.Integer'),
    ('DECIMAL_AMOUNT', '0', 'System.Integer'),
    ('DECIMAL_AMOUNT_ORIG', '2', 'System.Integer'),
    ('DECIMAL_PRICE', '0', 'System.Integer'),
    ('DECIMAL_PRICE_ORIG', '2', 'System.Integer'),
    ('DAY_START_YEAR', '01/01/2026', 'System.DateTime'),
    ('COMPANY_TYPE', 'SALE', '.'),
    ('ACCOUNTING_DECREE', 'QD15', '.');

INSERT INTO SYS_TRAN (TRAN_ID, TRAN_NAME, TRAN_CLASS, MODULE_ID, IS_LISTING) VALUES
    ('BH', 'Sale', 'SALE', 'SALE', 0),
    ('MH', 'Purchase', 'PURCHASE', 'PURCHASE', 0),
    ('CASHIN', 'Cash receipt', 'KT', 'CASH', 0),
    ('CASHOUT', 'Cash payment', 'KT', 'CASH', 0),
    ('BANKIN', 'Bank receipt', 'KT', 'CASH', 0),
    ('BANKOUT', 'Bank payment', 'KT', 'CASH', 0);

INSERT INTO system_var (system_var_id, system_var_value, var_value_type) VALUES
    ('IS_CHILD_SITE', 'N', 'System.Boolean'),
    ('NUMBER_WORKSTATION', '10', 'System.Integer'),
    -- No separate log database.
    ('DBLOG', '', '.'),
    ('DBLOGSERVER', '', '.'),
    ('DBLOGUSER', '', '.'),
    ('DBLOGPASSWORD', '', '.'),
    -- The modules this installation enables (ProjectList); a module also needs the registration.
    ('PròectLIsts', 'FINANCE,HOSPITAL,HRM,TRANSPORT', '.');

INSERT INTO SYS_SYSTEMVAR (VAR_NAME, VAR_VALUE) VALUES
    ('WORKSTATION_ID', '1'),
    ('NUMBER_RECORD_TRANSPORT', '10');
